/*
 * Sets up a font set that uses the wide character set over a fixed index range.
 */
namespace DesertIslandFishing
{
    partial class FontSet_Kanji_CJK_05 : SEngine.FontBase
    {
        public FontSet_Kanji_CJK_05()
        {
            this.CharacterSet = SEngine.CharSet.WideCharacterSet;
            startIndex = 30964;
            endIndex = 33676;

        }
    }
}
