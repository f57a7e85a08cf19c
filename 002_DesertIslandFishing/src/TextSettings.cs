using SEngine.Localization;

namespace DesertIslandFishing
{
    /// <summary>
    /// Text layout that follows the language: paragraph line spacing, the extra room CJK glyphs
    /// need, and whether the arcade and outline fonts (English glyphs only, LoadFontSet) can be
    /// used or the pixel font has to stand in for them.
    /// </summary>
    class TextSettings
    {
        internal static float LineHeightMultiplier = 1f;
        internal static bool SpecialHeightForCJK = false;
        internal static bool UseArcadeOrOutlineFont = true;
        /// <summary>
        /// The arcade and outline glyphs are drawn about three times the pixel font's size, so
        /// pixel-font text standing in for them is scaled up by this.
        /// </summary>
        internal static float NonArcadeOrOutlineExtraScale = 3f;
        /// <summary>
        /// Set by SwitchLanguage; screens that keep laid-out text rebuild it and clear the flag.
        /// </summary>
        internal static bool LanguageSwitched = false;

        /// <summary>
        /// The settings for English, before any language is chosen.
        /// </summary>
        internal static void InitLineHeights()
        {
            SetForLanguage(Language.English);
            LanguageSwitched = false;
        }

        internal static void SwitchLanguage(Language language)
        {
            SetForLanguage(language);
            LanguageSwitched = true;
        }

        static void SetForLanguage(Language language)
        {
            SpecialHeightForCJK = language == Language.Japanese || language == Language.Chinese_Simplified
                || language == Language.Chinese_Traditional;
            LineHeightMultiplier = SpecialHeightForCJK ? 1.2f : 1f;
            UseArcadeOrOutlineFont = !SpecialHeightForCJK && language != Language.Russian;
        }
    }
}
