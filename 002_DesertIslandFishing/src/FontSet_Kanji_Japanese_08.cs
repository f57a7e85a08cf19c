/*
 * Marks this font set as Japanese, spanning indices 39133 to 40958.
 */
namespace DesertIslandFishing
{
	partial class FontSet_Kanji_Japanese_08 : SEngine.FontBase
	{
		public FontSet_Kanji_Japanese_08()
		{
			languageType = SEngine.Localization.Language.Japanese;
			startIndex = 39133;
			endIndex = 40958;
		}
	}
}
