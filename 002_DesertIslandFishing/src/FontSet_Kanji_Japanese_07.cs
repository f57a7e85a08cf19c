/*
 * Sets this partial font set's language to Japanese and fixes its start and end indices.
 */
using SEngine.Localization;

namespace DesertIslandFishing
{
	partial class FontSet_Kanji_Japanese_07 : SEngine.FontBase
	{
		public FontSet_Kanji_Japanese_07()
		{
			languageType = Language.Japanese;
			startIndex = 36393;
			endIndex = 40958;
		}
	}
}
