/*
 * Sets up a font part that covers Kanji CJK characters from index 25496 to 28224.
 */
namespace DesertIslandFishing
{
    partial class FontSet_Kanji_CJK_03 : SEngine.FontBase
    {
        public FontSet_Kanji_CJK_03()
        {
            this.CharacterSet = SEngine.CharSet.Kanji_CJK;
            this.startIndex = 25496;
            this.endIndex = 28224;
        }
    }
}
