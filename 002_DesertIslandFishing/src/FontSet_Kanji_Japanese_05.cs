/*
 * Fills the inherited language and index-bound fields, giving this kanji font set its own Japanese
 * character range.
 */
using SEngine;
using SEngine.Localization;

namespace DesertIslandFishing
{
	/// <summary>
	/// 漢字・日本語
	/// FontSet_Kanji_Japanese_05
	/// 30964～40958
	/// 9995字
	/// </summary>
	partial class FontSet_Kanji_Japanese_05 : FontBase
	{
		public FontSet_Kanji_Japanese_05 ()
		{
			languageType = Language.Japanese;
			startIndex = 30964;
			endIndex = 40958;
		}
	}
}
