/*
 * Sets up a FontBase subclass with the Unicode character set and a fixed index range.
 */
using SEngine;

namespace DesertIslandFishing
{
    partial class FontSet_Kanji_CJK_04 : FontBase
    {
        public FontSet_Kanji_CJK_04()
        {
            CharacterSet = CharSet.Unicode;
            startIndex = 28225;
            endIndex = 30963;
        }
    }
}
