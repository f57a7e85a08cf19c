/*
 * Fills a caller-supplied dictionary, keyed by character, with one SpringFontCharacter for each of
 * the 191 consecutive code points U+3040 through U+30FE. That range is the Unicode hiragana block
 * followed by the katakana block. The constructor puts a character-set tag and the numeric bounds
 * 12352 and 12542 on inherited members. CreateFontSet then adds one entry per code point in
 * ascending order, each pointing at a rectangle in the asset named Fonts/hiragana. The rectangles
 * form twelve rows of 18-high cells, sixteen code points per row, the same grid the Unicode charts
 * use. The bounds and the table describe the same range, so a change to one has to be matched in
 * the other.
 */
using System;
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing
{
    /// <summary>
    /// A FontBase subclass that declares no fields of its own. Its constructor writes only
    /// inherited members, and CreateFontSet holds a fixed table with no branches or loops. Adding
    /// or moving a glyph therefore means editing a literal line in that table and, if the covered
    /// range changes, the two bounds set in the constructor.
    /// </summary>
    class FontSet_Hiragana_Hiragana : FontBase
    {
        #region Methods

        /// <summary>
        /// Adds the entries to the dictionary passed in and returns nothing, so the caller owns the
        /// dictionary and sees the results only through it. Entries go in one Add call at a time in
        /// ascending code-point order, U+3040 first and U+30FE last. The 191 keys are distinct, so
        /// a single call on an empty dictionary adds all of them. If the dictionary already holds
        /// any key in U+3040..U+30FE, for example because this method ran on it before,
        /// Dictionary.Add throws ArgumentException at the first clash. The entries added before
        /// that point stay in the dictionary.
        /// </summary>
        public override void CreateFontSet(Dictionary<Char, SpringFontCharacter> FontDictionary)
        {
            // One local is reused for every entry. Each assignment creates a new
            // SpringFontCharacter, so the dictionary ends up holding 191 separate objects, and the
            // local refers only to the most recent one.
            SpringFontCharacter SFC;
            // Argument order for every entry is: the character, the asset name, an XNA
            // Rectangle(x, y, width, height), the CharSet tag, and then four numbers, 0.44f, 0,
            // -0.55f, 0, which are identical on every line. U+3040 has no assigned character in
            // the Unicode standard, which is why it is written as an escape. It still gets a
            // 7-wide cell at the grid origin (1, 1).
            SFC = new SpringFontCharacter('\u3040', "Fonts/hiragana", new Rectangle(1, 1, 7, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            // The key is read back from the entry's Character property rather than repeated as a
            // literal, so each key comes from the same value the entry was built with.
            FontDictionary.Add(SFC.Character, SFC);
            // Within a row, each cell starts one unit after the previous cell ends. Here the
            // U+3040 cell spans x = 1 to 7, so this cell starts at 1 + 7 + 1 = 9. Every rectangle
            // in the table follows this rule, so widening one glyph means shifting the x of every
            // later cell in the same row.
            SFC = new SpringFontCharacter('ぁ', "Fonts/hiragana", new Rectangle(9, 1, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // The small form at U+3041 is 11 wide and this full-size form is 16 wide. Widths vary
            // per glyph, from 5 to 17 across the whole table, while the height stays at 18
            // throughout.
            SFC = new SpringFontCharacter('あ', "Fonts/hiragana", new Rectangle(21, 1, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぃ', "Fonts/hiragana", new Rectangle(38, 1, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('い', "Fonts/hiragana", new Rectangle(50, 1, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぅ', "Fonts/hiragana", new Rectangle(67, 1, 10, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('う', "Fonts/hiragana", new Rectangle(78, 1, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぇ', "Fonts/hiragana", new Rectangle(90, 1, 10, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('え', "Fonts/hiragana", new Rectangle(101, 1, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぉ', "Fonts/hiragana", new Rectangle(116, 1, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('お', "Fonts/hiragana", new Rectangle(129, 1, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('か', "Fonts/hiragana", new Rectangle(146, 1, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('が', "Fonts/hiragana", new Rectangle(164, 1, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('き', "Fonts/hiragana", new Rectangle(181, 1, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぎ', "Fonts/hiragana", new Rectangle(196, 1, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // The first row closes at U+304F with a right edge of 213 + 10 = 223. Rows end after
            // sixteen code points, not when they reach a fixed width, so row lengths in x differ
            // from row to row.
            SFC = new SpringFontCharacter('く', "Fonts/hiragana", new Rectangle(213, 1, 10, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // The second row begins at U+3050. The row index is (code − 0x3040) / 16, which is 1
            // here, and y = 1 + 19 × row, which is 20. The step of 19 is the cell height of 18
            // plus a one-unit gap. x restarts at 1.
            SFC = new SpringFontCharacter('ぐ', "Fonts/hiragana", new Rectangle(1, 20, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('け', "Fonts/hiragana", new Rectangle(16, 20, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('げ', "Fonts/hiragana", new Rectangle(33, 20, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('こ', "Fonts/hiragana", new Rectangle(51, 20, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ご', "Fonts/hiragana", new Rectangle(64, 20, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('さ', "Fonts/hiragana", new Rectangle(81, 20, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ざ', "Fonts/hiragana", new Rectangle(96, 20, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('し', "Fonts/hiragana", new Rectangle(114, 20, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('じ', "Fonts/hiragana", new Rectangle(126, 20, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('す', "Fonts/hiragana", new Rectangle(139, 20, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ず', "Fonts/hiragana", new Rectangle(157, 20, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('せ', "Fonts/hiragana", new Rectangle(175, 20, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぜ', "Fonts/hiragana", new Rectangle(192, 20, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('そ', "Fonts/hiragana", new Rectangle(210, 20, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぞ', "Fonts/hiragana", new Rectangle(227, 20, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('た', "Fonts/hiragana", new Rectangle(245, 20, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // Row 2 begins at U+3060. Tracing the formula: (0x3060 − 0x3040) / 16 = 2, so y = 1 +
            // 19 × 2 = 39.
            SFC = new SpringFontCharacter('だ', "Fonts/hiragana", new Rectangle(1, 39, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ち', "Fonts/hiragana", new Rectangle(18, 39, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぢ', "Fonts/hiragana", new Rectangle(35, 39, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // The small form U+3063 is 11 wide, next to 14 for U+3064 on the following entry.
            // Every small kana in the table is narrower than its full-size partner.
            SFC = new SpringFontCharacter('っ', "Fonts/hiragana", new Rectangle(53, 39, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('つ', "Fonts/hiragana", new Rectangle(65, 39, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('づ', "Fonts/hiragana", new Rectangle(80, 39, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('て', "Fonts/hiragana", new Rectangle(97, 39, 15, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('で', "Fonts/hiragana", new Rectangle(113, 39, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('と', "Fonts/hiragana", new Rectangle(131, 39, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ど', "Fonts/hiragana", new Rectangle(143, 39, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('な', "Fonts/hiragana", new Rectangle(158, 39, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('に', "Fonts/hiragana", new Rectangle(176, 39, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぬ', "Fonts/hiragana", new Rectangle(193, 39, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ね', "Fonts/hiragana", new Rectangle(210, 39, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('の', "Fonts/hiragana", new Rectangle(227, 39, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('は', "Fonts/hiragana", new Rectangle(244, 39, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // Row 3 begins at U+3070, so y = 1 + 19 × 3 = 58.
            SFC = new SpringFontCharacter('ば', "Fonts/hiragana", new Rectangle(1, 58, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぱ', "Fonts/hiragana", new Rectangle(19, 58, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ひ', "Fonts/hiragana", new Rectangle(37, 58, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('び', "Fonts/hiragana", new Rectangle(54, 58, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぴ', "Fonts/hiragana", new Rectangle(71, 58, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ふ', "Fonts/hiragana", new Rectangle(88, 58, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぶ', "Fonts/hiragana", new Rectangle(105, 58, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぷ', "Fonts/hiragana", new Rectangle(122, 58, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('へ', "Fonts/hiragana", new Rectangle(139, 58, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('べ', "Fonts/hiragana", new Rectangle(157, 58, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぺ', "Fonts/hiragana", new Rectangle(175, 58, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ほ', "Fonts/hiragana", new Rectangle(193, 58, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぼ', "Fonts/hiragana", new Rectangle(210, 58, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ぽ', "Fonts/hiragana", new Rectangle(228, 58, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ま', "Fonts/hiragana", new Rectangle(246, 58, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // This cell ends the fourth row at U+307F. It starts at 246 + 14 + 1 = 261 and is 17
            // wide, so its right edge is 278. That is the largest x any rectangle in the table
            // reaches.
            SFC = new SpringFontCharacter('み', "Fonts/hiragana", new Rectangle(261, 58, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // Row 4 begins at U+3080, so y = 1 + 19 × 4 = 77.
            SFC = new SpringFontCharacter('む', "Fonts/hiragana", new Rectangle(1, 77, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('め', "Fonts/hiragana", new Rectangle(18, 77, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('も', "Fonts/hiragana", new Rectangle(35, 77, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ゃ', "Fonts/hiragana", new Rectangle(50, 77, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('や', "Fonts/hiragana", new Rectangle(62, 77, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ゅ', "Fonts/hiragana", new Rectangle(79, 77, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ゆ', "Fonts/hiragana", new Rectangle(92, 77, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ょ', "Fonts/hiragana", new Rectangle(109, 77, 10, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('よ', "Fonts/hiragana", new Rectangle(120, 77, 13, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ら', "Fonts/hiragana", new Rectangle(134, 77, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('り', "Fonts/hiragana", new Rectangle(147, 77, 10, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('る', "Fonts/hiragana", new Rectangle(158, 77, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('れ', "Fonts/hiragana", new Rectangle(171, 77, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ろ', "Fonts/hiragana", new Rectangle(188, 77, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // The small form U+308E is 11 wide and its full-size partner U+308F, on the next
            // entry, is 16 wide.
            SFC = new SpringFontCharacter('ゎ', "Fonts/hiragana", new Rectangle(201, 77, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('わ', "Fonts/hiragana", new Rectangle(213, 77, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // Row 5 begins at U+3090, so y = 1 + 19 × 5 = 96. This row runs through U+309F and
            // mixes letters with marks.
            SFC = new SpringFontCharacter('ゐ', "Fonts/hiragana", new Rectangle(1, 96, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ゑ', "Fonts/hiragana", new Rectangle(18, 96, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('を', "Fonts/hiragana", new Rectangle(35, 96, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ん', "Fonts/hiragana", new Rectangle(50, 96, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+3094 through U+3096 complete the letters of the hiragana block. The following two
            // code points are unassigned, but they still take up cells in the grid.
            SFC = new SpringFontCharacter('ゔ', "Fonts/hiragana", new Rectangle(67, 96, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ゕ', "Fonts/hiragana", new Rectangle(82, 96, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ゖ', "Fonts/hiragana", new Rectangle(95, 96, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+3097 has no assigned character in the Unicode standard and is written as an
            // escape. Like U+3040, it gets a 7-wide cell, starting at 108 + 7 + 1 = 116 after it.
            SFC = new SpringFontCharacter('\u3097', "Fonts/hiragana", new Rectangle(108, 96, 7, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+3098 is also unassigned and 7 wide. Keeping these placeholder cells holds every
            // later cell at the grid position its code point implies.
            SFC = new SpringFontCharacter('\u3098', "Fonts/hiragana", new Rectangle(116, 96, 7, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // The literal holds only U+3099, the combining voiced sound mark, on its own. It gets
            // its own 13-wide cell and is registered like any other key.
            SFC = new SpringFontCharacter('゙', "Fonts/hiragana", new Rectangle(124, 96, 13, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+309A, the combining semi-voiced sound mark, is also a standalone key with a
            // 13-wide cell. The spacing forms on the next two entries are 8 wide.
            SFC = new SpringFontCharacter('゚', "Fonts/hiragana", new Rectangle(138, 96, 13, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+309B is the spacing voiced sound mark. It is a separate key from the combining
            // U+3099, so text using either code point finds an entry.
            SFC = new SpringFontCharacter('゛', "Fonts/hiragana", new Rectangle(152, 96, 8, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('゜', "Fonts/hiragana", new Rectangle(161, 96, 8, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+309D and U+309E, the hiragana iteration marks, are 8 and 11 wide.
            SFC = new SpringFontCharacter('ゝ', "Fonts/hiragana", new Rectangle(170, 96, 8, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ゞ', "Fonts/hiragana", new Rectangle(179, 96, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+309F closes row 5. Its right edge is 191 + 12 = 203.
            SFC = new SpringFontCharacter('ゟ', "Fonts/hiragana", new Rectangle(191, 96, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // Row 6 begins at U+30A0, the first code point of the katakana block, so y = 1 + 19 ×
            // 6 = 115. From here to the end, the entries are katakana, yet each one still carries
            // CharSet.Hiragana and the same asset name. The whole range therefore shares one tag
            // and one image.
            SFC = new SpringFontCharacter('゠', "Fonts/hiragana", new Rectangle(1, 115, 9, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+30A1 is the small katakana a, 11 wide, next to 16 for U+30A2 on the following
            // entry.
            SFC = new SpringFontCharacter('ァ', "Fonts/hiragana", new Rectangle(11, 115, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ア', "Fonts/hiragana", new Rectangle(23, 115, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ィ', "Fonts/hiragana", new Rectangle(40, 115, 10, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('イ', "Fonts/hiragana", new Rectangle(51, 115, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ゥ', "Fonts/hiragana", new Rectangle(66, 115, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ウ', "Fonts/hiragana", new Rectangle(78, 115, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ェ', "Fonts/hiragana", new Rectangle(93, 115, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('エ', "Fonts/hiragana", new Rectangle(105, 115, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ォ', "Fonts/hiragana", new Rectangle(123, 115, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('オ', "Fonts/hiragana", new Rectangle(135, 115, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('カ', "Fonts/hiragana", new Rectangle(152, 115, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ガ', "Fonts/hiragana", new Rectangle(169, 115, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('キ', "Fonts/hiragana", new Rectangle(187, 115, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ギ', "Fonts/hiragana", new Rectangle(204, 115, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+30AF closes row 6, ending at 222 + 12 = 234.
            SFC = new SpringFontCharacter('ク', "Fonts/hiragana", new Rectangle(222, 115, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // Row 7 begins at U+30B0, so y = 1 + 19 × 7 = 134.
            SFC = new SpringFontCharacter('グ', "Fonts/hiragana", new Rectangle(1, 134, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ケ', "Fonts/hiragana", new Rectangle(18, 134, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ゲ', "Fonts/hiragana", new Rectangle(35, 134, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('コ', "Fonts/hiragana", new Rectangle(53, 134, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ゴ', "Fonts/hiragana", new Rectangle(68, 134, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('サ', "Fonts/hiragana", new Rectangle(85, 134, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ザ', "Fonts/hiragana", new Rectangle(102, 134, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('シ', "Fonts/hiragana", new Rectangle(120, 134, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ジ', "Fonts/hiragana", new Rectangle(137, 134, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ス', "Fonts/hiragana", new Rectangle(154, 134, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ズ', "Fonts/hiragana", new Rectangle(171, 134, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('セ', "Fonts/hiragana", new Rectangle(189, 134, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ゼ', "Fonts/hiragana", new Rectangle(207, 134, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ソ', "Fonts/hiragana", new Rectangle(225, 134, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ゾ', "Fonts/hiragana", new Rectangle(240, 134, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+30BF closes row 7. It starts at 240 + 17 + 1 = 258 and ends at 270.
            SFC = new SpringFontCharacter('タ', "Fonts/hiragana", new Rectangle(258, 134, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // Row 8 begins at U+30C0, so y = 1 + 19 × 8 = 153.
            SFC = new SpringFontCharacter('ダ', "Fonts/hiragana", new Rectangle(1, 153, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('チ', "Fonts/hiragana", new Rectangle(18, 153, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヂ', "Fonts/hiragana", new Rectangle(36, 153, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // The small form U+30C3 is 11 wide and U+30C4 is 14 wide, the same widths as the
            // hiragana pair at U+3063 and U+3064.
            SFC = new SpringFontCharacter('ッ', "Fonts/hiragana", new Rectangle(54, 153, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ツ', "Fonts/hiragana", new Rectangle(66, 153, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヅ', "Fonts/hiragana", new Rectangle(81, 153, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('テ', "Fonts/hiragana", new Rectangle(99, 153, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('デ', "Fonts/hiragana", new Rectangle(116, 153, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ト', "Fonts/hiragana", new Rectangle(134, 153, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ド', "Fonts/hiragana", new Rectangle(146, 153, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ナ', "Fonts/hiragana", new Rectangle(159, 153, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ニ', "Fonts/hiragana", new Rectangle(176, 153, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヌ', "Fonts/hiragana", new Rectangle(193, 153, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ネ', "Fonts/hiragana", new Rectangle(208, 153, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ノ', "Fonts/hiragana", new Rectangle(226, 153, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ハ', "Fonts/hiragana", new Rectangle(238, 153, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // Row 9 begins at U+30D0, so y = 1 + 19 × 9 = 172.
            SFC = new SpringFontCharacter('バ', "Fonts/hiragana", new Rectangle(1, 172, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('パ', "Fonts/hiragana", new Rectangle(18, 172, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヒ', "Fonts/hiragana", new Rectangle(35, 172, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ビ', "Fonts/hiragana", new Rectangle(48, 172, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ピ', "Fonts/hiragana", new Rectangle(63, 172, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('フ', "Fonts/hiragana", new Rectangle(80, 172, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ブ', "Fonts/hiragana", new Rectangle(95, 172, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('プ', "Fonts/hiragana", new Rectangle(113, 172, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヘ', "Fonts/hiragana", new Rectangle(131, 172, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ベ', "Fonts/hiragana", new Rectangle(149, 172, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ペ', "Fonts/hiragana", new Rectangle(167, 172, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ホ', "Fonts/hiragana", new Rectangle(185, 172, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ボ', "Fonts/hiragana", new Rectangle(203, 172, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ポ', "Fonts/hiragana", new Rectangle(221, 172, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('マ', "Fonts/hiragana", new Rectangle(239, 172, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ミ', "Fonts/hiragana", new Rectangle(256, 172, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // Row 10 begins at U+30E0, so y = 1 + 19 × 10 = 191.
            SFC = new SpringFontCharacter('ム', "Fonts/hiragana", new Rectangle(1, 191, 15, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('メ', "Fonts/hiragana", new Rectangle(17, 191, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('モ', "Fonts/hiragana", new Rectangle(34, 191, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ャ', "Fonts/hiragana", new Rectangle(52, 191, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヤ', "Fonts/hiragana", new Rectangle(64, 191, 15, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // The small form U+30E5 is 13 wide, the widest small kana in the table, and U+30E6 is
            // 17 wide.
            SFC = new SpringFontCharacter('ュ', "Fonts/hiragana", new Rectangle(80, 191, 13, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ユ', "Fonts/hiragana", new Rectangle(94, 191, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ョ', "Fonts/hiragana", new Rectangle(112, 191, 10, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヨ', "Fonts/hiragana", new Rectangle(123, 191, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ラ', "Fonts/hiragana", new Rectangle(136, 191, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('リ', "Fonts/hiragana", new Rectangle(151, 191, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ル', "Fonts/hiragana", new Rectangle(163, 191, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('レ', "Fonts/hiragana", new Rectangle(180, 191, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ロ', "Fonts/hiragana", new Rectangle(193, 191, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヮ', "Fonts/hiragana", new Rectangle(208, 191, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+30EF closes row 10, ending at 220 + 14 = 234.
            SFC = new SpringFontCharacter('ワ', "Fonts/hiragana", new Rectangle(220, 191, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // Row 11, the last, begins at U+30F0, so y = 1 + 19 × 11 = 210. Its bottom edge is 210
            // + 18 = 228, the largest y any rectangle reaches. This row holds only 15 entries
            // because the range stops at U+30FE.
            SFC = new SpringFontCharacter('ヰ', "Fonts/hiragana", new Rectangle(1, 210, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヱ', "Fonts/hiragana", new Rectangle(18, 210, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヲ', "Fonts/hiragana", new Rectangle(35, 210, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ン', "Fonts/hiragana", new Rectangle(48, 210, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヴ', "Fonts/hiragana", new Rectangle(63, 210, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヵ', "Fonts/hiragana", new Rectangle(80, 210, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヶ', "Fonts/hiragana", new Rectangle(92, 210, 11, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+30F7 through U+30FA are single precomposed katakana with voiced marks. They are
            // keys of their own and are not built from a base letter plus a mark.
            SFC = new SpringFontCharacter('ヷ', "Fonts/hiragana", new Rectangle(104, 210, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヸ', "Fonts/hiragana", new Rectangle(122, 210, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヹ', "Fonts/hiragana", new Rectangle(140, 210, 17, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヺ', "Fonts/hiragana", new Rectangle(158, 210, 16, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+30FB, the katakana middle dot, is the narrowest cell in the table at 5 wide. It
            // starts at 158 + 16 + 1 = 175.
            SFC = new SpringFontCharacter('・', "Fonts/hiragana", new Rectangle(175, 210, 5, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+30FC, the prolonged sound mark, is 14 wide and starts at 175 + 5 + 1 = 181.
            SFC = new SpringFontCharacter('ー', "Fonts/hiragana", new Rectangle(181, 210, 14, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            SFC = new SpringFontCharacter('ヽ', "Fonts/hiragana", new Rectangle(196, 210, 7, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
            // U+30FE is the last code point added. It matches the upper bound 12542 set in the
            // constructor, which is 0x30FE. A glyph added past it would also need that bound
            // changed.
            SFC = new SpringFontCharacter('ヾ', "Fonts/hiragana", new Rectangle(204, 210, 12, 18), CharSet.Hiragana, 0.44f, 0, -0.55f, 0);
            FontDictionary.Add(SFC.Character, SFC);
        }

        #endregion


        #region Init

        /// <summary>
        /// C# runs the FontBase constructor before this body, so the three assignments below
        /// replace any values the base constructor gave those inherited members. No dictionary is
        /// touched here. Entries appear only when CreateFontSet is called with a dictionary.
        /// </summary>
        public FontSet_Hiragana_Hiragana() : base()
        {
            // The same CharSet.Hiragana tag that every entry passes to SpringFontCharacter.
            this.CharacterSet = CharSet.Hiragana;
            // 12352 is 0x3040, the code point of the first entry added in CreateFontSet.
            this.startIndex = 12352;
            // 12542 is 0x30FE, the code point of the last entry. Read as inclusive bounds, 12542 −
            // 12352 + 1 = 191 code points, which equals the number of entries the table adds.
            // Changing the range or the table without the other breaks that match.
            this.endIndex = 12542;
        }

        #endregion
    }
}
