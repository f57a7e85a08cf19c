/*
 * Sets this font to the Kanji_CJK character set, with indices 0x838D through 0x8E28.
 */
namespace DesertIslandFishing
{
    partial class FontSet_Kanji_CJK_06 : SEngine.FontBase
    {
        public FontSet_Kanji_CJK_06() : base()
        {
            CharacterSet = SEngine.CharSet.Kanji_CJK;
			startIndex = 0x838D;
			endIndex = 0x8E28; //36392
        }
    }
}
