/*
 * Configures a Japanese font set that spans the index range 28225 to 40958.
 */
namespace DesertIslandFishing
{
	partial class FontSet_Kanji_Japanese_04 : SEngine.FontBase
	{
		public FontSet_Kanji_Japanese_04()
		{
			languageType = SEngine.Localization.Language.Japanese;
			startIndex = 28225;
			endIndex = 40958;
		}
	}
}
