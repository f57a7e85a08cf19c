/*
 * Checks text measuring, paragraph wrapping, letter reveal, text box opening and localized lookup
 * against FontSet_Test, a four-glyph font whose widths are easy to add by hand. MakeFont wraps
 * that glyph set in a new SpringFont for each use. The framed-paragraph test changes the static
 * screen size, so the class joins the named xUnit collection, which runs its tests one at a time,
 * and restores 1024 by 768 in a finally block.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using SEngine.Text;
using Xunit;

namespace Tests.SEngineText
{
    /// <summary>Four glyphs, 9 pixels tall: 'A' and 'X' 5 wide, 'B' 4 wide, space 3 wide.</summary>
    class FontSet_Test : FontBase
    {
        public FontSet_Test()
        {
            CharacterSet = CharSet.English;
            startIndex = 32; endIndex = 88;
        }

        public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
        {
            // 'X' reuses the source rectangle of 'A', so both measure 5 wide; Dictionary.Add
            // throws on a duplicate key, so the dictionary passed in must not already hold these
            // characters.
            foreach (SpringFontCharacter c in new[] {
                new SpringFontCharacter(' ', "Fonts/Test", new Rectangle(0, 0, 3, 9), CharacterSet, 1, 0, -0.5f, 0),
                new SpringFontCharacter('A', "Fonts/Test", new Rectangle(4, 0, 5, 9), CharacterSet, 1, 0, -0.5f, 0),
                new SpringFontCharacter('B', "Fonts/Test", new Rectangle(10, 0, 4, 9), CharacterSet, 1, 0, -0.5f, 0),
                new SpringFontCharacter('X', "Fonts/Test", new Rectangle(4, 0, 5, 9), CharacterSet, 1, 0, -0.5f, 0) })
            {
                FontDictionary.Add(c.Character, c);
            }
        }
    }

    // One test turns the screen to 16:9; the screen globals are static.
    [Collection("SEngine screen globals")]
    public class TextTests
    {
        private static SpringFont MakeFont()
        {
            SpringFont font = new SpringFont();
            font.AddFontBase(new FontSet_Test());
            return font;
        }

        /// <summary>
        /// The expected width 10 leaves exactly 1 pixel for the one gap, 'z' adds neither width nor
        /// gap, and the height is the glyph height 9.
        /// </summary>
        [Fact]
        public void MeasureString_AddsGlyphWidthsAndGaps_SkipsUnknownCharacters()
        {
            // A (5) + gap + B (4); 'z' has no glyph.
            Assert.Equal(new Vector2(10, 9), SpringFontUtil.MeasureString("AzB", MakeFont()));
        }

        [Fact]
        public void SetUpParagraph_WrapsWordsToTheWidth()
        {
            ParagraphTeletext paragraph = new ParagraphTeletext(false);
            // "AB AB" is 25 font pixels wide once upper-cased, as it is drawn.
            paragraph.SetUpParagraph(MakeFont(), "ab ab ab", 25f, 2f);
            // 25 = 5+1+4+1+3+1+5+1+4, so the first two words fill the width exactly and the third
            // goes to a second line; the stored lines keep the lower case they were given.
            Assert.Equal(new[] { "ab ab", "ab" }, paragraph.lines);
            Assert.Equal(2, paragraph.Numberoflines);
        }

        [Fact]
        public void SetUpParagraph_BreaksLinesAtEachTilde()
        {
            ParagraphTeletext paragraph = new ParagraphTeletext(false);
            paragraph.SetUpParagraph(MakeFont(), "A~B", 100f, 1f);
            Assert.Equal(new[] { "A", "B" }, paragraph.lines);
            // Each tilde ends a line, so two in a row leave an empty line between.
            paragraph.SetUpParagraph(MakeFont(), "A~~B", 100f, 1f);
            Assert.Equal(new[] { "A", "", "B" }, paragraph.lines);
        }

        [Fact]
        public void FramedParagraph_SitsItsLineMidFrameAt16By9()
        {
            // The 1280 by 720 size is static; the finally block puts back 1024 by 768 even if the
            // assertion fails, so other tests in the collection never see 16:9.
            Tests.SEngineTests.CoreRenderingTests.SetScreen(1280, 720);
            try
            {
                // Text is drawn centred on its line's y; the line spacing and frame grow for 16:9,
                // so the margins above and below match only if the inset grows with them.
                ParagraphTeletext paragraph = new ParagraphTeletext(true);
                paragraph.SetUpParagraph(new Vector2(100, 100), 0f, MakeFont(), 2f, "AB", "AB", false, false, 2f, 1f);
                // The line's y must equal the frame's top plus half its height, to three decimal
                // places.
                Assert.Equal(paragraph.textframe.vLocation.Y + paragraph.textframe.WidthAndHeight.Y * 0.5f, paragraph.linemaker.vLocation.Y, 3);
            }
            finally
            {
                Tests.SEngineTests.CoreRenderingTests.SetScreen(1024, 768);
            }
        }

        [Fact]
        public void Paragraph_RevealsOneLetterPerTextRate_ThenCompletes()
        {
            ParagraphTeletext paragraph = new ParagraphTeletext(false);
            paragraph.SetUpParagraph(MakeFont(), "ABAB", 100f, 1f);
            // After 0.05 s two letters are out and the paragraph is incomplete; a further second
            // is more than enough to reveal all four and mark it complete.
            paragraph.UpdateParagraphTeleText(0.05f);
            Assert.Equal("AB", paragraph.linemaker.getFirstString());
            Assert.False(paragraph.ParagraphIsComplete);
            paragraph.UpdateParagraphTeleText(1f);
            Assert.Equal("ABAB", paragraph.linemaker.getFirstString());
            Assert.True(paragraph.ParagraphIsComplete);
        }

        [Fact]
        public void TextBox_OpensAgainWhenSetUpAfterClosing()
        {
            TextBox box = new TextBox();
            box.SetUpTextBox("AB", MakeFont(), Vector2.Zero, "AB", 1f);
            // VerticalScale reads 1 when the box is fully open and 0 when fully shut; a second
            // SetUpTextBox after closing must start the opening again.
            box.UpdateTextBox(1f);
            Assert.Equal(1f, box.VerticalScale);
            box.DeactivateBox();
            box.UpdateTextBox(1f);
            Assert.Equal(0f, box.VerticalScale);
            box.SetUpTextBox("BA", MakeFont(), Vector2.Zero, "AB", 1f);
            box.UpdateTextBox(1f);
            Assert.Equal(1f, box.VerticalScale);
        }

        [Fact]
        public void GetText_AnswersInTheLoadedLanguage()
        {
            // Localization state is static, so each test sets ContentRoot before loading the
            // table.
            Localization.ContentRoot = "SEngine";
            Localization.SetupLocalization(2, 10, SystemLanguage.LanguageToString, "LocalizationTest");
            FontLoader.LoadLanguage(Language.English, new SpringFont(), false);
            Assert.Equal("Hello", Localization.GetText(0));
            FontLoader.LoadLanguage(Language.Japanese, new SpringFont(), false);
            Assert.Equal("Konnichiwa", Localization.GetText(0));
            // An empty cell gives English; an enum id is found by its name.
            Assert.Equal("Not seen yet", Localization.GetText(ID.SetEntry_Unseen));
        }

        [Fact]
        public void SetupLocalization_RejectsATableWithTooFewStrings()
        {
            Localization.ContentRoot = "SEngine";
            // The same table that loads with a first argument of 2 is expected to be rejected when
            // 3 is asked for.
            Assert.Throws<System.IO.InvalidDataException>(() => Localization.SetupLocalization(3, 10, SystemLanguage.LanguageToString, "LocalizationTest"));
        }
    }
}
