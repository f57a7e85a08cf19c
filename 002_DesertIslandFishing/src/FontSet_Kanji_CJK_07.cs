/*
 * Sets this font set's character mode and fixed index range on construction.
 */
using SEngine;

namespace DesertIslandFishing
{
	partial class FontSet_Kanji_CJK_07: FontBase
	{
		public FontSet_Kanji_CJK_07()
		{
			CharacterSet = CharSet.Point;
			startIndex   = 36393;
			endIndex     = 39132;
		}
	}
}
