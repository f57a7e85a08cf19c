/*
 * Adds glyph sets to the game's fonts and records which languages have fonts loaded. LoadLanguage
 * always loads English into the three fonts held by AssetContainer. For any other language, it
 * then loads that language into the spring font only. AddFonts fills a SpringFont with the glyph
 * sets for its FontType, and the pixel font also takes the CJK and Russian sets through the two
 * helper methods. LoadEnglish checks and sets the English entry of AssetContainer.LoadedFonts, so
 * a repeat call returns early.
 */
using SEngine;
using SEngine.Localization;

namespace DesertIslandFishing
{
    class LoadFontSet
    {
        /// <summary>
        /// Loads language
        /// </summary>
        internal static void LoadLanguage(Language language, bool useThreading = false)
        {
            // Every call loads English into all three fonts first, whatever language is passed;
            // useThreading is passed through unchanged.
            FontLoader.LoadLanguage(Language.English, AssetContainer.springFont, useThreading);
            FontLoader.LoadLanguage(Language.English, AssetContainer.ArcadeFont, useThreading);
            FontLoader.LoadLanguage(Language.English, AssetContainer.OutlineFont, useThreading);

            // Only the spring font gets the extra language, so the arcade and outline fonts carry
            // English alone here; English is skipped because it was loaded above.
            if (language != Language.English)
            {
                FontLoader.LoadLanguage(language, AssetContainer.springFont, useThreading);
            }
        }

        internal static void AddFonts(SpringFont springFont, FontType type)
        {
            // Each tested FontType gets its own sets, and a type other than these three adds
            // nothing; only the pixel font receives non-English sets.
            if (type == FontType.PixelFont)
            {
                FontSet_English FontDataOriginal = new FontSet_English();
                springFont.AddFontBase(FontDataOriginal);
                FontSet_Hiragana_Hiragana FontDataOriginal2 = new FontSet_Hiragana_Hiragana();
                springFont.AddFontBase(FontDataOriginal2);

       
                // Sets go onto the pixel font in a fixed order: English, then hiragana, then the
                // CJK sets, then Russian.
                LoadCJKCharacters(springFont);

                LoadRussianCharacters(springFont);
            }
            else if (type == FontType.ArcadeFont)
            {
                FontSet_Arcade_English FontDataOriginal = new FontSet_Arcade_English();
                springFont.AddFontBase(FontDataOriginal);
            }
            else if (type == FontType.OutlineFont)
            {
                FontSet_Outline_English FontDataOriginal3 = new FontSet_Outline_English();
                springFont.AddFontBase(FontDataOriginal3);
            }
        }

        /// <summary>
        /// Adds the Japanese punctuation and roman sets, then the eight kanji sets from 01 through
        /// 08, to the given font.
        /// </summary>
        internal static void LoadCJKCharacters(SpringFont springFont)
        {
            FontSet_JapanesePunctuation_CJK FontDataOld2 = new FontSet_JapanesePunctuation_CJK();
            springFont.AddFontBase(FontDataOld2);

            FontSet_JapaneseRoman_CJK FontDataOld3 = new FontSet_JapaneseRoman_CJK();
            springFont.AddFontBase(FontDataOld3);

            FontSet_Kanji_CJK_01 FontDataOld401 = new FontSet_Kanji_CJK_01();
            springFont.AddFontBase(FontDataOld401);

            FontSet_Kanji_CJK_02 FontDataOld4 = new FontSet_Kanji_CJK_02();
            springFont.AddFontBase(FontDataOld4);

            FontSet_Kanji_CJK_03 FontDataOld5 = new FontSet_Kanji_CJK_03();
            springFont.AddFontBase(FontDataOld5);

            FontSet_Kanji_CJK_04 FontDataOld6 = new FontSet_Kanji_CJK_04();
            springFont.AddFontBase(FontDataOld6);

            FontSet_Kanji_CJK_05 FontDataOld7 = new FontSet_Kanji_CJK_05();
            springFont.AddFontBase(FontDataOld7);

            FontSet_Kanji_CJK_06 FontDataOld8 = new FontSet_Kanji_CJK_06();
            springFont.AddFontBase(FontDataOld8);

            FontSet_Kanji_CJK_07 FontDataOld9 = new FontSet_Kanji_CJK_07();
            springFont.AddFontBase(FontDataOld9);

            FontSet_Kanji_CJK_08 FontDataOld10 = new FontSet_Kanji_CJK_08();
            springFont.AddFontBase(FontDataOld10);
        }

        internal static void LoadRussianCharacters(SpringFont springFont)
        {
            FontSet_RussianWide_Russian FontDataOld11 = new FontSet_RussianWide_Russian();
            springFont.AddFontBase(FontDataOld11);
        }

        /// <summary>
        /// Returns true for English, Japanese and the enum values cast from 8, 9, 4, 2 and 6, and
        /// false for every other language.
        /// </summary>
        internal static bool CheckIfLanguageLocalized(Language lang)
        {
            switch (lang)
            {

                case Language.English:

                    return true;
                case Language.Japanese:

                    return true;

                case (Language)8:

                    return true;

                case (Language)9:

                    return true;
                case (Language)4:

                    return true;

                case (Language)2:

                    return true;

                case (Language)6:

                    return true;
                default:

                    return false;



            }
        }

        internal static void LoadEnglish()
        {
            // LoadedFonts is indexed by the Language value; once the English flag is set, later
            // calls return without loading again.
            if(AssetContainer.LoadedFonts[(int)Language.English])
            {
                return;
            }

            // Loads without threading, so the flag on the next line is written only after
            // FontLoader.LoadLanguage has returned.
            FontLoader.LoadLanguage(Language.English, AssetContainer.springFont, false);
            AssetContainer.LoadedFonts[(int)Language.English] = true;
        }

        internal static void LoadJapanese()
        {
            if (AssetContainer.LoadedFonts[(int)Language.Japanese])
            {
                return;
            }

            AssetContainer.LoadedFonts[(int)Language.Japanese] = true;
        }
    }
}
