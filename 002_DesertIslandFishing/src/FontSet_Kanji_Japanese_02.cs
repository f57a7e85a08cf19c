/*
 * Sets up a Japanese font set that covers one fixed index range.
 */
namespace DesertIslandFishing
{
	internal class FontSet_Kanji_Japanese_02 : SEngine.FontBase
	{
		public FontSet_Kanji_Japanese_02 ()
		{
			this.languageType = SEngine.Localization.Language.Japanese;
			// Both range bounds are set only in this constructor.
			this.startIndex = 22756;
			this.endIndex = 40958;
		}
	}
}
