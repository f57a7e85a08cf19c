/*
 * Sets up a Japanese font set whose constructor assigns its language and one fixed start and end
 * index.
 */
using SEngine;
using SEngine.Localization;

namespace DesertIslandFishing
{
    partial class FontSet_Kanji_Japanese_03: FontBase
    {
        public FontSet_Kanji_Japanese_03()
        {
            languageType = Language.Japanese;
            startIndex = 25496;
            endIndex = 40958;
        }
    }
}
