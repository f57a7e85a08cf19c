/*
 * Font set whose constructor fixes its character set and index range.
 */
namespace DesertIslandFishing
{
	internal partial class FontSet_Kanji_CJK_08 : SEngine.FontBase
	{
		public FontSet_Kanji_CJK_08(): base()
		{
			CharacterSet = SEngine.CharSet.kanji_114_2;
			startIndex = 39133;
			endIndex = 40958;
		}
	}
}
