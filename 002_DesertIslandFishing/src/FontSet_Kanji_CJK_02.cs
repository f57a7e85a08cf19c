/*
 * Constructing it fills the inherited character set and a fixed index range.
 */
using SEngine;

namespace DesertIslandFishing
{
	internal partial class FontSet_Kanji_CJK_02 : FontBase
	{
		public FontSet_Kanji_CJK_02()
		{
			CharacterSet = CharSet.ZenkakuChar;
			startIndex = 22756;
			endIndex = 25495;
		}
	}
}
