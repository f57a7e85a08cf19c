/*
 * Builds a table of 160 glyph entries, one for each code point from 0xFF00 through 0xFF9F, and
 * stores them in a dictionary the caller supplies, keyed by character. The constructor only
 * records the language and the inclusive code-point bounds on inherited FontBase fields.
 * CreateFontSet does all the work: for each code point it creates a SpringFontCharacter that
 * points at a pixel rectangle on one sprite sheet, then adds it to the dictionary. The method
 * keeps no state of its own between calls. Dictionary.Add rejects a duplicate key, so the
 * dictionary passed in must not already hold any character in this range.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

using SEngine;
using SEngine.Localization;

namespace DesertIslandFishing {
    /// <summary>
    /// Glyph table for the code points 0xFF00 through 0xFF9F, all cut from one sprite sheet,
    /// "Fonts/japromancharas". Every entry is built with the same trailing arguments (0.46f, 0,
    /// -0.5f, false) and Language.Japanese, so a change to any of them has to be repeated on all
    /// 160 lines to keep the set consistent.
    /// </summary>
    class FontSet_JapaneseRoman_Japanese : FontBase {

        /// <summary>
        /// The constructor sets the three inherited fields and nothing else. It does not create or
        /// register any glyph, so CreateFontSet must be called on the instance before any of these
        /// characters are in a dictionary. The bounds 0xFF00 and 0xFF9F, counted inclusively, give
        /// 0x9F + 1 = 160 code points. That is exactly the number of entries CreateFontSet adds,
        /// one per code point with no gaps.
        /// </summary>
        public FontSet_JapaneseRoman_Japanese() {
            // This set-level language matches the Language.Japanese argument given to every glyph
            // below. If one is changed without the other, the set and its glyphs will report
            // different languages.
            languageType = Language.Japanese;
            // The range is inclusive at this end: the first entry added below is the character at
            // 0xFF00. Moving this bound means adding or removing glyph lines at the start of
            // CreateFontSet to match.
            startIndex = 0xFF00;
            // The range is also inclusive here: the last entry added below is the character at
            // 0xFF9F. Widening the range without adding matching glyph lines leaves code points
            // inside the declared bounds with no dictionary entry.
            endIndex = 0xFF9F;
        }

        /// <summary>
        /// Each code point gets the same two-step pattern: construct the entry, then add it under
        /// its Character property. The steps are unrolled in code-point order, with no loop or
        /// lookup. If Add throws partway through, because a key already exists, the entries added
        /// before it stay in the dictionary and the rest are never created. Calling this twice on
        /// the same dictionary throws on the very first Add, the entry for 0xFF00. A null
        /// dictionary fails at that same first Add, after one entry has been constructed.
        /// </summary>
        public override void CreateFontSet(Dictionary<char, SEngine.SpringFontCharacter> FontDictionary) {
            // The arguments are the character, the shared sheet asset name, a Rectangle in the XNA
            // order (x, y, width, height) in sheet pixels, the language, and the four trailing
            // values that every entry repeats. Row one starts at x = 1, y = 1 with height 20. This
            // first cell covers columns 1 to 6, so column 7 is left as a one-pixel gap before the
            // next glyph.
            SpringFontCharacter s0xff00 = new SpringFontCharacter('＀', "Fonts/japromancharas", new Rectangle(1, 1, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            // Each pair of lines uses the same variable in both statements. If a pair is copied
            // and only the constructor line is renamed, the Add line re-adds the previous entry
            // under an existing key and throws ArgumentException.
            FontDictionary.Add(s0xff00.Character, s0xff00);
            // Within a row, each x is the previous x plus the previous width plus a one-pixel gap.
            // Here that is 1 + 6 + 1 = 8. This entry is 14 wide, so the next starts at 8 + 14 + 1
            // = 23. Changing any width means shifting the x of every later glyph on the same row
            // by the same amount.
            SpringFontCharacter s0xff01 = new SpringFontCharacter('！', "Fonts/japromancharas", new Rectangle(8, 1, 14, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff01.Character, s0xff01);
            SpringFontCharacter s0xff02 = new SpringFontCharacter('＂', "Fonts/japromancharas", new Rectangle(23, 1, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff02.Character, s0xff02);
            // Wider symbols use 9-pixel cells and narrow ones use 6. From here 30 + 9 + 1 = 40,
            // and the chain continues in steps of 10 through 50 and 60 to 70.
            SpringFontCharacter s0xff03 = new SpringFontCharacter('＃', "Fonts/japromancharas", new Rectangle(30, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff03.Character, s0xff03);
            SpringFontCharacter s0xff04 = new SpringFontCharacter('＄', "Fonts/japromancharas", new Rectangle(40, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff04.Character, s0xff04);
            SpringFontCharacter s0xff05 = new SpringFontCharacter('％', "Fonts/japromancharas", new Rectangle(50, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff05.Character, s0xff05);
            SpringFontCharacter s0xff06 = new SpringFontCharacter('＆', "Fonts/japromancharas", new Rectangle(60, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff06.Character, s0xff06);
            // This cell is 14 wide like the one at 0xFF01, so the next x is 70 + 14 + 1 = 85. The
            // two 6-wide parentheses that follow step 85 to 92 and then 99.
            SpringFontCharacter s0xff07 = new SpringFontCharacter('＇', "Fonts/japromancharas", new Rectangle(70, 1, 14, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff07.Character, s0xff07);
            SpringFontCharacter s0xff08 = new SpringFontCharacter('（', "Fonts/japromancharas", new Rectangle(85, 1, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff08.Character, s0xff08);
            SpringFontCharacter s0xff09 = new SpringFontCharacter('）', "Fonts/japromancharas", new Rectangle(92, 1, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff09.Character, s0xff09);
            SpringFontCharacter s0xff0a = new SpringFontCharacter('＊', "Fonts/japromancharas", new Rectangle(99, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff0a.Character, s0xff0a);
            SpringFontCharacter s0xff0b = new SpringFontCharacter('＋', "Fonts/japromancharas", new Rectangle(109, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff0b.Character, s0xff0b);
            // The comma and the full stop below get 6-pixel cells, while the hyphen-minus between
            // them gets 9. That gives 119 + 6 + 1 = 126, then 126 + 9 + 1 = 136, then 136 + 6 + 1
            // = 143.
            SpringFontCharacter s0xff0c = new SpringFontCharacter('，', "Fonts/japromancharas", new Rectangle(119, 1, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff0c.Character, s0xff0c);
            SpringFontCharacter s0xff0d = new SpringFontCharacter('－', "Fonts/japromancharas", new Rectangle(126, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff0d.Character, s0xff0d);
            SpringFontCharacter s0xff0e = new SpringFontCharacter('．', "Fonts/japromancharas", new Rectangle(136, 1, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff0e.Character, s0xff0e);
            SpringFontCharacter s0xff0f = new SpringFontCharacter('／', "Fonts/japromancharas", new Rectangle(143, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff0f.Character, s0xff0f);
            // The digits run from 0xFF10 to 0xFF19 in order, so a digit's code point is 0xFF10
            // plus its value: the entry for nine is 0xFF10 + 9 = 0xFF19. All digits are 9 wide
            // except the one for 1, which is 6. So x steps 153 → 163, then 163 + 6 + 1 = 170, and
            // then 10 per digit up to 240.
            SpringFontCharacter s0xff10 = new SpringFontCharacter('０', "Fonts/japromancharas", new Rectangle(153, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff10.Character, s0xff10);
            SpringFontCharacter s0xff11 = new SpringFontCharacter('１', "Fonts/japromancharas", new Rectangle(163, 1, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff11.Character, s0xff11);
            SpringFontCharacter s0xff12 = new SpringFontCharacter('２', "Fonts/japromancharas", new Rectangle(170, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff12.Character, s0xff12);
            SpringFontCharacter s0xff13 = new SpringFontCharacter('３', "Fonts/japromancharas", new Rectangle(180, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff13.Character, s0xff13);
            SpringFontCharacter s0xff14 = new SpringFontCharacter('４', "Fonts/japromancharas", new Rectangle(190, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff14.Character, s0xff14);
            SpringFontCharacter s0xff15 = new SpringFontCharacter('５', "Fonts/japromancharas", new Rectangle(200, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff15.Character, s0xff15);
            SpringFontCharacter s0xff16 = new SpringFontCharacter('６', "Fonts/japromancharas", new Rectangle(210, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff16.Character, s0xff16);
            SpringFontCharacter s0xff17 = new SpringFontCharacter('７', "Fonts/japromancharas", new Rectangle(220, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff17.Character, s0xff17);
            SpringFontCharacter s0xff18 = new SpringFontCharacter('８', "Fonts/japromancharas", new Rectangle(230, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff18.Character, s0xff18);
            SpringFontCharacter s0xff19 = new SpringFontCharacter('９', "Fonts/japromancharas", new Rectangle(240, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff19.Character, s0xff19);
            // The colon and semicolon use 6-pixel cells: 250 + 6 + 1 = 257, then 257 + 6 + 1 =
            // 264. After that the comparison signs and the question mark go back to 9-pixel cells,
            // ending at 294.
            SpringFontCharacter s0xff1a = new SpringFontCharacter('：', "Fonts/japromancharas", new Rectangle(250, 1, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff1a.Character, s0xff1a);
            SpringFontCharacter s0xff1b = new SpringFontCharacter('；', "Fonts/japromancharas", new Rectangle(257, 1, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff1b.Character, s0xff1b);
            SpringFontCharacter s0xff1c = new SpringFontCharacter('＜', "Fonts/japromancharas", new Rectangle(264, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff1c.Character, s0xff1c);
            SpringFontCharacter s0xff1d = new SpringFontCharacter('＝', "Fonts/japromancharas", new Rectangle(274, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff1d.Character, s0xff1d);
            SpringFontCharacter s0xff1e = new SpringFontCharacter('＞', "Fonts/japromancharas", new Rectangle(284, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff1e.Character, s0xff1e);
            SpringFontCharacter s0xff1f = new SpringFontCharacter('？', "Fonts/japromancharas", new Rectangle(294, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff1f.Character, s0xff1f);
            // This cell is 10 wide, one pixel more than its neighbours. The first uppercase letter
            // therefore starts at 304 + 10 + 1 = 315 instead of 314.
            SpringFontCharacter s0xff20 = new SpringFontCharacter('＠', "Fonts/japromancharas", new Rectangle(304, 1, 10, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff20.Character, s0xff20);
            // The uppercase letters run from 0xFF21 to 0xFF3A, so a letter's code point is 0xFF21
            // plus its alphabet index: 0xFF21 + 25 = 0xFF3A for the last one. Most letters are 9
            // wide; the exceptions below are 6 and 10.
            SpringFontCharacter s0xff21 = new SpringFontCharacter('Ａ', "Fonts/japromancharas", new Rectangle(315, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff21.Character, s0xff21);
            SpringFontCharacter s0xff22 = new SpringFontCharacter('Ｂ', "Fonts/japromancharas", new Rectangle(325, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff22.Character, s0xff22);
            SpringFontCharacter s0xff23 = new SpringFontCharacter('Ｃ', "Fonts/japromancharas", new Rectangle(335, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff23.Character, s0xff23);
            SpringFontCharacter s0xff24 = new SpringFontCharacter('Ｄ', "Fonts/japromancharas", new Rectangle(345, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff24.Character, s0xff24);
            SpringFontCharacter s0xff25 = new SpringFontCharacter('Ｅ', "Fonts/japromancharas", new Rectangle(355, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff25.Character, s0xff25);
            SpringFontCharacter s0xff26 = new SpringFontCharacter('Ｆ', "Fonts/japromancharas", new Rectangle(365, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff26.Character, s0xff26);
            SpringFontCharacter s0xff27 = new SpringFontCharacter('Ｇ', "Fonts/japromancharas", new Rectangle(375, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff27.Character, s0xff27);
            SpringFontCharacter s0xff28 = new SpringFontCharacter('Ｈ', "Fonts/japromancharas", new Rectangle(385, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff28.Character, s0xff28);
            // This letter's cell is only 6 wide, so the next letter starts at 395 + 6 + 1 = 402.
            // Every later letter on row one is shifted one pixel less than a 9-wide cell would
            // give.
            SpringFontCharacter s0xff29 = new SpringFontCharacter('Ｉ', "Fonts/japromancharas", new Rectangle(395, 1, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff29.Character, s0xff29);
            SpringFontCharacter s0xff2a = new SpringFontCharacter('Ｊ', "Fonts/japromancharas", new Rectangle(402, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff2a.Character, s0xff2a);
            SpringFontCharacter s0xff2b = new SpringFontCharacter('Ｋ', "Fonts/japromancharas", new Rectangle(412, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff2b.Character, s0xff2b);
            SpringFontCharacter s0xff2c = new SpringFontCharacter('Ｌ', "Fonts/japromancharas", new Rectangle(422, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff2c.Character, s0xff2c);
            SpringFontCharacter s0xff2d = new SpringFontCharacter('Ｍ', "Fonts/japromancharas", new Rectangle(432, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff2d.Character, s0xff2d);
            SpringFontCharacter s0xff2e = new SpringFontCharacter('Ｎ', "Fonts/japromancharas", new Rectangle(442, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff2e.Character, s0xff2e);
            SpringFontCharacter s0xff2f = new SpringFontCharacter('Ｏ', "Fonts/japromancharas", new Rectangle(452, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff2f.Character, s0xff2f);
            SpringFontCharacter s0xff30 = new SpringFontCharacter('Ｐ', "Fonts/japromancharas", new Rectangle(462, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff30.Character, s0xff30);
            // This is the one 10-wide letter: 472 + 10 + 1 = 483 for the next entry. From there
            // the letters step by 10 again up to 563.
            SpringFontCharacter s0xff31 = new SpringFontCharacter('Ｑ', "Fonts/japromancharas", new Rectangle(472, 1, 10, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff31.Character, s0xff31);
            SpringFontCharacter s0xff32 = new SpringFontCharacter('Ｒ', "Fonts/japromancharas", new Rectangle(483, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff32.Character, s0xff32);
            SpringFontCharacter s0xff33 = new SpringFontCharacter('Ｓ', "Fonts/japromancharas", new Rectangle(493, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff33.Character, s0xff33);
            SpringFontCharacter s0xff34 = new SpringFontCharacter('Ｔ', "Fonts/japromancharas", new Rectangle(503, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff34.Character, s0xff34);
            SpringFontCharacter s0xff35 = new SpringFontCharacter('Ｕ', "Fonts/japromancharas", new Rectangle(513, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff35.Character, s0xff35);
            SpringFontCharacter s0xff36 = new SpringFontCharacter('Ｖ', "Fonts/japromancharas", new Rectangle(523, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff36.Character, s0xff36);
            // This rectangle is 19 tall where its neighbours are 20. Only x and width feed the
            // stepping rule, so the next x is still 533 + 9 + 1 = 543, and the row's y of 1 is
            // unchanged.
            SpringFontCharacter s0xff37 = new SpringFontCharacter('Ｗ', "Fonts/japromancharas", new Rectangle(533, 1, 9, 19), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff37.Character, s0xff37);
            SpringFontCharacter s0xff38 = new SpringFontCharacter('Ｘ', "Fonts/japromancharas", new Rectangle(543, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff38.Character, s0xff38);
            SpringFontCharacter s0xff39 = new SpringFontCharacter('Ｙ', "Fonts/japromancharas", new Rectangle(553, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff39.Character, s0xff39);
            SpringFontCharacter s0xff3a = new SpringFontCharacter('Ｚ', "Fonts/japromancharas", new Rectangle(563, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff3a.Character, s0xff3a);
            // The square brackets get 6-pixel cells and the backslash between them gets 9: 573 + 6
            // + 1 = 580, 580 + 9 + 1 = 590, 590 + 6 + 1 = 597.
            SpringFontCharacter s0xff3b = new SpringFontCharacter('［', "Fonts/japromancharas", new Rectangle(573, 1, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff3b.Character, s0xff3b);
            SpringFontCharacter s0xff3c = new SpringFontCharacter('＼', "Fonts/japromancharas", new Rectangle(580, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff3c.Character, s0xff3c);
            SpringFontCharacter s0xff3d = new SpringFontCharacter('］', "Fonts/japromancharas", new Rectangle(590, 1, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff3d.Character, s0xff3d);
            SpringFontCharacter s0xff3e = new SpringFontCharacter('＾', "Fonts/japromancharas", new Rectangle(597, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff3e.Character, s0xff3e);
            SpringFontCharacter s0xff3f = new SpringFontCharacter('＿', "Fonts/japromancharas", new Rectangle(607, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff3f.Character, s0xff3f);
            // At 5 pixels, this is the narrowest cell on row one. The first lowercase letter
            // starts at 617 + 5 + 1 = 623.
            SpringFontCharacter s0xff40 = new SpringFontCharacter('｀', "Fonts/japromancharas", new Rectangle(617, 1, 5, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff40.Character, s0xff40);
            // The lowercase letters run from 0xFF41 to 0xFF5A, offset by the same 0x20 that
            // separates the uppercase range at 0xFF21. They are laid out across both rows of the
            // sheet.
            SpringFontCharacter s0xff41 = new SpringFontCharacter('ａ', "Fonts/japromancharas", new Rectangle(623, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff41.Character, s0xff41);
            SpringFontCharacter s0xff42 = new SpringFontCharacter('ｂ', "Fonts/japromancharas", new Rectangle(633, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff42.Character, s0xff42);
            SpringFontCharacter s0xff43 = new SpringFontCharacter('ｃ', "Fonts/japromancharas", new Rectangle(643, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff43.Character, s0xff43);
            SpringFontCharacter s0xff44 = new SpringFontCharacter('ｄ', "Fonts/japromancharas", new Rectangle(653, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff44.Character, s0xff44);
            SpringFontCharacter s0xff45 = new SpringFontCharacter('ｅ', "Fonts/japromancharas", new Rectangle(663, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff45.Character, s0xff45);
            SpringFontCharacter s0xff46 = new SpringFontCharacter('ｆ', "Fonts/japromancharas", new Rectangle(673, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff46.Character, s0xff46);
            SpringFontCharacter s0xff47 = new SpringFontCharacter('ｇ', "Fonts/japromancharas", new Rectangle(683, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff47.Character, s0xff47);
            SpringFontCharacter s0xff48 = new SpringFontCharacter('ｈ', "Fonts/japromancharas", new Rectangle(693, 1, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff48.Character, s0xff48);
            // This lowercase cell is 6 wide, so the next one starts at 703 + 6 + 1 = 710.
            SpringFontCharacter s0xff49 = new SpringFontCharacter('ｉ', "Fonts/japromancharas", new Rectangle(703, 1, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff49.Character, s0xff49);
            // This is the last glyph on row one. Its right edge is at 710 + 7 = 717, the furthest
            // x used on that row. The next entry wraps to the start of row two instead of
            // continuing at 718.
            SpringFontCharacter s0xff4a = new SpringFontCharacter('ｊ', "Fonts/japromancharas", new Rectangle(710, 1, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff4a.Character, s0xff4a);
            // Row two starts at y = 1 + 20 + 1 = 22, keeping the same one-pixel gap below row one
            // that separates glyphs horizontally, and x restarts at 1. Every row-two rectangle is
            // 20 tall, so together the rows span y from 1 to 42.
            SpringFontCharacter s0xff4b = new SpringFontCharacter('ｋ', "Fonts/japromancharas", new Rectangle(1, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff4b.Character, s0xff4b);
            // This cell is 6 wide: 11 + 6 + 1 = 18 for the next letter. From there the remaining
            // lowercase letters step by 10, from 18 up to 148.
            SpringFontCharacter s0xff4c = new SpringFontCharacter('ｌ', "Fonts/japromancharas", new Rectangle(11, 22, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff4c.Character, s0xff4c);
            SpringFontCharacter s0xff4d = new SpringFontCharacter('ｍ', "Fonts/japromancharas", new Rectangle(18, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff4d.Character, s0xff4d);
            SpringFontCharacter s0xff4e = new SpringFontCharacter('ｎ', "Fonts/japromancharas", new Rectangle(28, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff4e.Character, s0xff4e);
            SpringFontCharacter s0xff4f = new SpringFontCharacter('ｏ', "Fonts/japromancharas", new Rectangle(38, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff4f.Character, s0xff4f);
            SpringFontCharacter s0xff50 = new SpringFontCharacter('ｐ', "Fonts/japromancharas", new Rectangle(48, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff50.Character, s0xff50);
            SpringFontCharacter s0xff51 = new SpringFontCharacter('ｑ', "Fonts/japromancharas", new Rectangle(58, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff51.Character, s0xff51);
            SpringFontCharacter s0xff52 = new SpringFontCharacter('ｒ', "Fonts/japromancharas", new Rectangle(68, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff52.Character, s0xff52);
            SpringFontCharacter s0xff53 = new SpringFontCharacter('ｓ', "Fonts/japromancharas", new Rectangle(78, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff53.Character, s0xff53);
            SpringFontCharacter s0xff54 = new SpringFontCharacter('ｔ', "Fonts/japromancharas", new Rectangle(88, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff54.Character, s0xff54);
            SpringFontCharacter s0xff55 = new SpringFontCharacter('ｕ', "Fonts/japromancharas", new Rectangle(98, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff55.Character, s0xff55);
            SpringFontCharacter s0xff56 = new SpringFontCharacter('ｖ', "Fonts/japromancharas", new Rectangle(108, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff56.Character, s0xff56);
            SpringFontCharacter s0xff57 = new SpringFontCharacter('ｗ', "Fonts/japromancharas", new Rectangle(118, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff57.Character, s0xff57);
            SpringFontCharacter s0xff58 = new SpringFontCharacter('ｘ', "Fonts/japromancharas", new Rectangle(128, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff58.Character, s0xff58);
            SpringFontCharacter s0xff59 = new SpringFontCharacter('ｙ', "Fonts/japromancharas", new Rectangle(138, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff59.Character, s0xff59);
            SpringFontCharacter s0xff5a = new SpringFontCharacter('ｚ', "Fonts/japromancharas", new Rectangle(148, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff5a.Character, s0xff5a);
            // The braces use 9-pixel cells. The vertical bar between them is 14 wide, the same as
            // the widest cells on row one, so the closing brace starts at 168 + 14 + 1 = 183.
            SpringFontCharacter s0xff5b = new SpringFontCharacter('｛', "Fonts/japromancharas", new Rectangle(158, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff5b.Character, s0xff5b);
            SpringFontCharacter s0xff5c = new SpringFontCharacter('｜', "Fonts/japromancharas", new Rectangle(168, 22, 14, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff5c.Character, s0xff5c);
            SpringFontCharacter s0xff5d = new SpringFontCharacter('｝', "Fonts/japromancharas", new Rectangle(183, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff5d.Character, s0xff5d);
            SpringFontCharacter s0xff5e = new SpringFontCharacter('～', "Fonts/japromancharas", new Rectangle(193, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff5e.Character, s0xff5e);
            // U+FF5F and U+FF60 are the fullwidth white parentheses. They close the fullwidth part
            // of the block, each with a 9-pixel cell at 203 and 213.
            SpringFontCharacter s0xff5f = new SpringFontCharacter('｟', "Fonts/japromancharas", new Rectangle(203, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff5f.Character, s0xff5f);
            SpringFontCharacter s0xff60 = new SpringFontCharacter('｠', "Fonts/japromancharas", new Rectangle(213, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff60.Character, s0xff60);
            // From U+FF61 on, the entries are the halfwidth punctuation and katakana forms, and
            // most cells drop to 7 pixels wide. Here 223 + 7 + 1 = 231, and the corner brackets
            // that follow step 231 → 239 → 247.
            SpringFontCharacter s0xff61 = new SpringFontCharacter('｡', "Fonts/japromancharas", new Rectangle(223, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff61.Character, s0xff61);
            SpringFontCharacter s0xff62 = new SpringFontCharacter('｢', "Fonts/japromancharas", new Rectangle(231, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff62.Character, s0xff62);
            SpringFontCharacter s0xff63 = new SpringFontCharacter('｣', "Fonts/japromancharas", new Rectangle(239, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff63.Character, s0xff63);
            // At 3 pixels, this is the narrowest cell in the table. The middle dot after it starts
            // at 247 + 3 + 1 = 251 and is 6 wide, which puts the next entry at 258.
            SpringFontCharacter s0xff64 = new SpringFontCharacter('､', "Fonts/japromancharas", new Rectangle(247, 22, 3, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff64.Character, s0xff64);
            SpringFontCharacter s0xff65 = new SpringFontCharacter('･', "Fonts/japromancharas", new Rectangle(251, 22, 6, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff65.Character, s0xff65);
            // From here to 0xFF9D the halfwidth katakana are almost all 7 wide. Each one therefore
            // steps x by 8: 258, 266, 274 and so on. Three exceptions below break the pattern, at
            // 0xFF7B, 0xFF8A and 0xFF99.
            SpringFontCharacter s0xff66 = new SpringFontCharacter('ｦ', "Fonts/japromancharas", new Rectangle(258, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff66.Character, s0xff66);
            SpringFontCharacter s0xff67 = new SpringFontCharacter('ｧ', "Fonts/japromancharas", new Rectangle(266, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff67.Character, s0xff67);
            SpringFontCharacter s0xff68 = new SpringFontCharacter('ｨ', "Fonts/japromancharas", new Rectangle(274, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff68.Character, s0xff68);
            SpringFontCharacter s0xff69 = new SpringFontCharacter('ｩ', "Fonts/japromancharas", new Rectangle(282, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff69.Character, s0xff69);
            SpringFontCharacter s0xff6a = new SpringFontCharacter('ｪ', "Fonts/japromancharas", new Rectangle(290, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff6a.Character, s0xff6a);
            SpringFontCharacter s0xff6b = new SpringFontCharacter('ｫ', "Fonts/japromancharas", new Rectangle(298, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff6b.Character, s0xff6b);
            SpringFontCharacter s0xff6c = new SpringFontCharacter('ｬ', "Fonts/japromancharas", new Rectangle(306, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff6c.Character, s0xff6c);
            SpringFontCharacter s0xff6d = new SpringFontCharacter('ｭ', "Fonts/japromancharas", new Rectangle(314, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff6d.Character, s0xff6d);
            SpringFontCharacter s0xff6e = new SpringFontCharacter('ｮ', "Fonts/japromancharas", new Rectangle(322, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff6e.Character, s0xff6e);
            SpringFontCharacter s0xff6f = new SpringFontCharacter('ｯ', "Fonts/japromancharas", new Rectangle(330, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff6f.Character, s0xff6f);
            // The prolonged-sound mark sits in the same 7-wide sequence as the small kana before
            // it and the full kana after it: 338 + 7 + 1 = 346.
            SpringFontCharacter s0xff70 = new SpringFontCharacter('ｰ', "Fonts/japromancharas", new Rectangle(338, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff70.Character, s0xff70);
            SpringFontCharacter s0xff71 = new SpringFontCharacter('ｱ', "Fonts/japromancharas", new Rectangle(346, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff71.Character, s0xff71);
            SpringFontCharacter s0xff72 = new SpringFontCharacter('ｲ', "Fonts/japromancharas", new Rectangle(354, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff72.Character, s0xff72);
            SpringFontCharacter s0xff73 = new SpringFontCharacter('ｳ', "Fonts/japromancharas", new Rectangle(362, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff73.Character, s0xff73);
            SpringFontCharacter s0xff74 = new SpringFontCharacter('ｴ', "Fonts/japromancharas", new Rectangle(370, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff74.Character, s0xff74);
            SpringFontCharacter s0xff75 = new SpringFontCharacter('ｵ', "Fonts/japromancharas", new Rectangle(378, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff75.Character, s0xff75);
            SpringFontCharacter s0xff76 = new SpringFontCharacter('ｶ', "Fonts/japromancharas", new Rectangle(386, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff76.Character, s0xff76);
            SpringFontCharacter s0xff77 = new SpringFontCharacter('ｷ', "Fonts/japromancharas", new Rectangle(394, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff77.Character, s0xff77);
            SpringFontCharacter s0xff78 = new SpringFontCharacter('ｸ', "Fonts/japromancharas", new Rectangle(402, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff78.Character, s0xff78);
            SpringFontCharacter s0xff79 = new SpringFontCharacter('ｹ', "Fonts/japromancharas", new Rectangle(410, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff79.Character, s0xff79);
            SpringFontCharacter s0xff7a = new SpringFontCharacter('ｺ', "Fonts/japromancharas", new Rectangle(418, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff7a.Character, s0xff7a);
            // This katakana cell is 8 wide, so the next entry starts at 426 + 8 + 1 = 435, one
            // pixel later than a 7-wide cell would give.
            SpringFontCharacter s0xff7b = new SpringFontCharacter('ｻ', "Fonts/japromancharas", new Rectangle(426, 22, 8, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff7b.Character, s0xff7b);
            SpringFontCharacter s0xff7c = new SpringFontCharacter('ｼ', "Fonts/japromancharas", new Rectangle(435, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff7c.Character, s0xff7c);
            SpringFontCharacter s0xff7d = new SpringFontCharacter('ｽ', "Fonts/japromancharas", new Rectangle(443, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff7d.Character, s0xff7d);
            SpringFontCharacter s0xff7e = new SpringFontCharacter('ｾ', "Fonts/japromancharas", new Rectangle(451, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff7e.Character, s0xff7e);
            SpringFontCharacter s0xff7f = new SpringFontCharacter('ｿ', "Fonts/japromancharas", new Rectangle(459, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff7f.Character, s0xff7f);
            SpringFontCharacter s0xff80 = new SpringFontCharacter('ﾀ', "Fonts/japromancharas", new Rectangle(467, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff80.Character, s0xff80);
            SpringFontCharacter s0xff81 = new SpringFontCharacter('ﾁ', "Fonts/japromancharas", new Rectangle(475, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff81.Character, s0xff81);
            SpringFontCharacter s0xff82 = new SpringFontCharacter('ﾂ', "Fonts/japromancharas", new Rectangle(483, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff82.Character, s0xff82);
            SpringFontCharacter s0xff83 = new SpringFontCharacter('ﾃ', "Fonts/japromancharas", new Rectangle(491, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff83.Character, s0xff83);
            SpringFontCharacter s0xff84 = new SpringFontCharacter('ﾄ', "Fonts/japromancharas", new Rectangle(499, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff84.Character, s0xff84);
            SpringFontCharacter s0xff85 = new SpringFontCharacter('ﾅ', "Fonts/japromancharas", new Rectangle(507, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff85.Character, s0xff85);
            SpringFontCharacter s0xff86 = new SpringFontCharacter('ﾆ', "Fonts/japromancharas", new Rectangle(515, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff86.Character, s0xff86);
            SpringFontCharacter s0xff87 = new SpringFontCharacter('ﾇ', "Fonts/japromancharas", new Rectangle(523, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff87.Character, s0xff87);
            SpringFontCharacter s0xff88 = new SpringFontCharacter('ﾈ', "Fonts/japromancharas", new Rectangle(531, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff88.Character, s0xff88);
            SpringFontCharacter s0xff89 = new SpringFontCharacter('ﾉ', "Fonts/japromancharas", new Rectangle(539, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff89.Character, s0xff89);
            // This katakana cell is 9 wide, the widest halfwidth kana here. The next entry starts
            // at 547 + 9 + 1 = 557.
            SpringFontCharacter s0xff8a = new SpringFontCharacter('ﾊ', "Fonts/japromancharas", new Rectangle(547, 22, 9, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff8a.Character, s0xff8a);
            SpringFontCharacter s0xff8b = new SpringFontCharacter('ﾋ', "Fonts/japromancharas", new Rectangle(557, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff8b.Character, s0xff8b);
            SpringFontCharacter s0xff8c = new SpringFontCharacter('ﾌ', "Fonts/japromancharas", new Rectangle(565, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff8c.Character, s0xff8c);
            SpringFontCharacter s0xff8d = new SpringFontCharacter('ﾍ', "Fonts/japromancharas", new Rectangle(573, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff8d.Character, s0xff8d);
            SpringFontCharacter s0xff8e = new SpringFontCharacter('ﾎ', "Fonts/japromancharas", new Rectangle(581, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff8e.Character, s0xff8e);
            SpringFontCharacter s0xff8f = new SpringFontCharacter('ﾏ', "Fonts/japromancharas", new Rectangle(589, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff8f.Character, s0xff8f);
            SpringFontCharacter s0xff90 = new SpringFontCharacter('ﾐ', "Fonts/japromancharas", new Rectangle(597, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff90.Character, s0xff90);
            SpringFontCharacter s0xff91 = new SpringFontCharacter('ﾑ', "Fonts/japromancharas", new Rectangle(605, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff91.Character, s0xff91);
            SpringFontCharacter s0xff92 = new SpringFontCharacter('ﾒ', "Fonts/japromancharas", new Rectangle(613, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff92.Character, s0xff92);
            SpringFontCharacter s0xff93 = new SpringFontCharacter('ﾓ', "Fonts/japromancharas", new Rectangle(621, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff93.Character, s0xff93);
            SpringFontCharacter s0xff94 = new SpringFontCharacter('ﾔ', "Fonts/japromancharas", new Rectangle(629, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff94.Character, s0xff94);
            SpringFontCharacter s0xff95 = new SpringFontCharacter('ﾕ', "Fonts/japromancharas", new Rectangle(637, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff95.Character, s0xff95);
            SpringFontCharacter s0xff96 = new SpringFontCharacter('ﾖ', "Fonts/japromancharas", new Rectangle(645, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff96.Character, s0xff96);
            SpringFontCharacter s0xff97 = new SpringFontCharacter('ﾗ', "Fonts/japromancharas", new Rectangle(653, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff97.Character, s0xff97);
            SpringFontCharacter s0xff98 = new SpringFontCharacter('ﾘ', "Fonts/japromancharas", new Rectangle(661, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff98.Character, s0xff98);
            // This cell is 8 wide, so the next entry starts at 669 + 8 + 1 = 678. The remaining
            // kana go back to 7-pixel cells.
            SpringFontCharacter s0xff99 = new SpringFontCharacter('ﾙ', "Fonts/japromancharas", new Rectangle(669, 22, 8, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff99.Character, s0xff99);
            SpringFontCharacter s0xff9a = new SpringFontCharacter('ﾚ', "Fonts/japromancharas", new Rectangle(678, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff9a.Character, s0xff9a);
            SpringFontCharacter s0xff9b = new SpringFontCharacter('ﾛ', "Fonts/japromancharas", new Rectangle(686, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff9b.Character, s0xff9b);
            SpringFontCharacter s0xff9c = new SpringFontCharacter('ﾜ', "Fonts/japromancharas", new Rectangle(694, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff9c.Character, s0xff9c);
            SpringFontCharacter s0xff9d = new SpringFontCharacter('ﾝ', "Fonts/japromancharas", new Rectangle(702, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff9d.Character, s0xff9d);
            // U+FF9E and U+FF9F are the halfwidth voiced and semi-voiced sound marks. Here each
            // one is added as its own entry with its own 7-pixel cell; nothing in this method
            // joins them to the preceding katakana.
            SpringFontCharacter s0xff9e = new SpringFontCharacter('ﾞ', "Fonts/japromancharas", new Rectangle(710, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff9e.Character, s0xff9e);
            // This is the final entry, and its right edge at 718 + 7 = 725 is the furthest x
            // reached anywhere in the table. With row one ending at 717, every rectangle lies
            // within x 1 to 725 and y 1 to 42. A further glyph would go either at x = 726 on row
            // two or on a new row at y = 43.
            SpringFontCharacter s0xff9f = new SpringFontCharacter('ﾟ', "Fonts/japromancharas", new Rectangle(718, 22, 7, 20), Language.Japanese, 0.46f, 0, -0.5f, false);
            FontDictionary.Add(s0xff9f.Character, s0xff9f);
        }
    }
}
