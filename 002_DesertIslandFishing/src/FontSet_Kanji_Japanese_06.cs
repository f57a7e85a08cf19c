/*
 * Defines a Japanese kanji font set that adds no members of its own; its constructor only sets the
 * language and index-range fields inherited from FontBase.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SEngine;

using SEngine.Localization;

namespace DesertIslandFishing
{
    class FontSet_Kanji_Japanese_06 : FontBase
    {
		public FontSet_Kanji_Japanese_06()
        {
			this.languageType = Language.Japanese;
			this.startIndex = 33677;
			this.endIndex = 40958;
        }
    }
}
