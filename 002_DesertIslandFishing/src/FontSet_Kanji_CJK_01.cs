/*
 * Sets up a FontBase subset with the default character set, bounded by indices 0x4E00 and 0x58E3.
 */
using SEngine;

namespace DesertIslandFishing
{
    partial class FontSet_Kanji_CJK_01 : FontBase
    {
        public FontSet_Kanji_CJK_01()
        {
            this.CharacterSet = CharSet.Default;
            startIndex = 0x4E00;  //in hexadecimal
            endIndex = 0x58E3;  //in hexadecimal
        }
    }
}
