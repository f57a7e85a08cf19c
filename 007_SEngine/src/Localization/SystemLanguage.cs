/*
 * Maps the device's UI language to a Language value and lists the language names in that enum's
 * order.
 */
using System.Globalization;

namespace SEngine.Localization
{
    public static class SystemLanguage
    {
        /// <summary>Language names in Language order: the column headers of the localisation table.</summary>
        public static string[] LanguageToString = { "English", "Japanese", "French", "Russian", "German", "Italian", "Spanish", "Chinese_Traditional", "Chinese_Simplified", "Swedish" };

        /// <summary>The device's language, or English when it is none of ours.</summary>
        public static Language GetSystemLanguage()
        {
            // Uses the UI culture, the language of the interface, not the culture used for number
            // and date formats.
            CultureInfo culture = CultureInfo.CurrentUICulture;
            switch (culture.TwoLetterISOLanguageName)
            {
                case "ja": return Language.Japanese;
                case "fr": return Language.French;
                case "ru": return Language.Russian;
                case "de": return Language.German;
                case "it": return Language.Italian;
                case "es": return Language.Spanish;
                case "sv": return Language.Swedish;
                case "zh":
                    // Chinese is split by the culture name. zh-TW, zh-HK or any name with the Hant
                    // script give Traditional; zh-CN and other Chinese names give Simplified.
                    return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK") ? Language.Chinese_Traditional : Language.Chinese_Simplified;
                default: return Language.English;
            }
        }
    }
}
