/*
 * Configures a FontBase subclass for the Japanese language, setting a fixed start and end index
 * range in its constructor.
 */
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing
{
    partial class FontSet_Kanji_Japanese_01 : FontBase
    {
        public FontSet_Kanji_Japanese_01()
        {
			languageType = Language.Japanese;
            startIndex = 19968;
            endIndex = 40958;
        }
    }
}
