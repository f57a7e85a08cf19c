/*
 * Fills a glyph lookup table for the 160 consecutive code points U+FF00 through U+FF9F: fullwidth
 * ASCII-style punctuation, digits and Latin letters, then halfwidth CJK punctuation and halfwidth
 * katakana. Every glyph is cut from the same texture asset, packed in two rows, and keyed by its
 * character in a caller-supplied dictionary. The constructor records the same range as decimal
 * start and end indices, so the range and the dictionary keys must stay in step. CreateFontSet
 * adds entries only and removes none, so the dictionary it fills must not already hold any of
 * these keys.
 */
namespace DesertIslandFishing
{
    using System.Collections.Generic;
    using System.Text;
    using Microsoft.Xna.Framework;
    using SEngine;

    /// <summary>
    /// Character set for the fullwidth and halfwidth forms range, built on FontBase. Its only state
    /// is what the constructor writes into the inherited CharacterSet, startIndex and endIndex.
    /// CreateFontSet supplies the per-glyph data: one SpringFontCharacter per code point, each with
    /// a source rectangle in the shared texture.
    /// </summary>
    class FontSet_JapaneseRoman_CJK : FontBase
    {
        /// <summary>
        /// Adds one SpringFontCharacter per code point from U+FF00 to U+FF9F, in ascending order,
        /// to FontDictionary. Dictionary.Add throws ArgumentException on a key that is already
        /// present. So calling this twice on the same dictionary, or on one that another set has
        /// already filled with any of these characters, fails at the first clash, and the entries
        /// added before it stay in. A null FontDictionary throws at the first Add. Every entry
        /// passes the same asset path, CharSet.Ascii and trailing numeric arguments, so only the
        /// character and rectangle differ from line to line.
        /// </summary>
        public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
        {
            // One local is reused for every glyph. Each Add runs straight after its constructor
            // call, so every entry is stored before the local is overwritten. Moving a constructor
            // line away from its Add would store the wrong glyph under a key, or drop one.
            SpringFontCharacter character;
            // The first code point is written as a Unicode escape, U+FF00, which is 65280 in
            // decimal, the value the constructor gives startIndex. Its rectangle starts at x=1,
            // y=1, which leaves a one-pixel border at the texture's top-left corner. Every
            // rectangle on this first row shares y=1 and height 20.
            character = new SpringFontCharacter( '\uFF00', "Fonts/japromancharas", new Rectangle( 1, 1, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            // The key comes from the object's Character property and not from the literal above.
            // The lookup therefore uses whatever character the SpringFontCharacter holds after
            // construction.
            FontDictionary.Add( character.Character, character );
            // The glyphs are packed left to right with a one-pixel gap, so each x is the previous
            // x plus the previous width plus one. Here that is 1 + 6 + 1 = 8. Widening any glyph
            // means shifting the x of every later glyph on the same row by the same amount, or the
            // rectangles will overlap.
            character = new SpringFontCharacter( '！', "Fonts/japromancharas", new Rectangle( 8, 1, 14, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '＂', "Fonts/japromancharas", new Rectangle( 23, 1, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // Widths in this set fall mostly into a few sizes (6, 9 and 14 on this row, 7 on the
            // second row), with a few glyphs at 3, 5, 8 or 10. Per-glyph widths let narrow marks
            // like the quote above take less texture space than this symbol.
            character = new SpringFontCharacter( '＃', "Fonts/japromancharas", new Rectangle( 30, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '＄', "Fonts/japromancharas", new Rectangle( 40, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '％', "Fonts/japromancharas", new Rectangle( 50, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '＆', "Fonts/japromancharas", new Rectangle( 60, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // This glyph is 14 wide, one of only two glyphs at that width, so the next one starts
            // at 70 + 14 + 1 = 85, not at 80.
            character = new SpringFontCharacter( '＇', "Fonts/japromancharas", new Rectangle( 70, 1, 14, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '（', "Fonts/japromancharas", new Rectangle( 85, 1, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '）', "Fonts/japromancharas", new Rectangle( 92, 1, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '＊', "Fonts/japromancharas", new Rectangle( 99, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '＋', "Fonts/japromancharas", new Rectangle( 109, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '，', "Fonts/japromancharas", new Rectangle( 119, 1, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '－', "Fonts/japromancharas", new Rectangle( 126, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '．', "Fonts/japromancharas", new Rectangle( 136, 1, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '／', "Fonts/japromancharas", new Rectangle( 143, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The fullwidth digits occupy U+FF10 to U+FF19. The '１' that follows is 6 wide, so '２'
            // starts at 163 + 6 + 1 = 170. After that the digits run in even steps of 10.
            character = new SpringFontCharacter( '０', "Fonts/japromancharas", new Rectangle( 153, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '１', "Fonts/japromancharas", new Rectangle( 163, 1, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '２', "Fonts/japromancharas", new Rectangle( 170, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '３', "Fonts/japromancharas", new Rectangle( 180, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '４', "Fonts/japromancharas", new Rectangle( 190, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '５', "Fonts/japromancharas", new Rectangle( 200, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '６', "Fonts/japromancharas", new Rectangle( 210, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '７', "Fonts/japromancharas", new Rectangle( 220, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '８', "Fonts/japromancharas", new Rectangle( 230, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '９', "Fonts/japromancharas", new Rectangle( 240, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The colon and semicolon are 6 wide and sit at 250 and 257. The '＜' that follows
            // therefore starts at 257 + 6 + 1 = 264.
            character = new SpringFontCharacter( '：', "Fonts/japromancharas", new Rectangle( 250, 1, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '；', "Fonts/japromancharas", new Rectangle( 257, 1, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '＜', "Fonts/japromancharas", new Rectangle( 264, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '＝', "Fonts/japromancharas", new Rectangle( 274, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '＞', "Fonts/japromancharas", new Rectangle( 284, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '？', "Fonts/japromancharas", new Rectangle( 294, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // '＠' is 10 wide, so 'Ａ' starts at 304 + 10 + 1 = 315, and the uppercase letters
            // continue from there.
            character = new SpringFontCharacter( '＠', "Fonts/japromancharas", new Rectangle( 304, 1, 10, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The fullwidth uppercase letters U+FF21 to U+FF3A come next, most of them 9 wide. The
            // key order matches Unicode order, so the rectangle for any letter can be found by
            // walking the x positions from here.
            character = new SpringFontCharacter( 'Ａ', "Fonts/japromancharas", new Rectangle( 315, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｂ', "Fonts/japromancharas", new Rectangle( 325, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｃ', "Fonts/japromancharas", new Rectangle( 335, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｄ', "Fonts/japromancharas", new Rectangle( 345, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｅ', "Fonts/japromancharas", new Rectangle( 355, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｆ', "Fonts/japromancharas", new Rectangle( 365, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｇ', "Fonts/japromancharas", new Rectangle( 375, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｈ', "Fonts/japromancharas", new Rectangle( 385, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // 'Ｉ' is only 6 wide, which moves every later uppercase letter by 3 compared with a
            // run of equal widths: 'Ｊ' starts at 395 + 6 + 1 = 402.
            character = new SpringFontCharacter( 'Ｉ', "Fonts/japromancharas", new Rectangle( 395, 1, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｊ', "Fonts/japromancharas", new Rectangle( 402, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｋ', "Fonts/japromancharas", new Rectangle( 412, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｌ', "Fonts/japromancharas", new Rectangle( 422, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｍ', "Fonts/japromancharas", new Rectangle( 432, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｎ', "Fonts/japromancharas", new Rectangle( 442, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｏ', "Fonts/japromancharas", new Rectangle( 452, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｐ', "Fonts/japromancharas", new Rectangle( 462, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // 'Ｑ' is 10 wide, the widest capital, so 'Ｒ' starts at 472 + 10 + 1 = 483.
            character = new SpringFontCharacter( 'Ｑ', "Fonts/japromancharas", new Rectangle( 472, 1, 10, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｒ', "Fonts/japromancharas", new Rectangle( 483, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｓ', "Fonts/japromancharas", new Rectangle( 493, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｔ', "Fonts/japromancharas", new Rectangle( 503, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｕ', "Fonts/japromancharas", new Rectangle( 513, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｖ', "Fonts/japromancharas", new Rectangle( 523, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｗ', "Fonts/japromancharas", new Rectangle( 533, 1, 9, 19 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｘ', "Fonts/japromancharas", new Rectangle( 543, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｙ', "Fonts/japromancharas", new Rectangle( 553, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'Ｚ', "Fonts/japromancharas", new Rectangle( 563, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The square brackets are 6 wide and the backslash between them is 9 wide: '＼' starts
            // at 573 + 6 + 1 = 580, and '］' at 580 + 9 + 1 = 590.
            character = new SpringFontCharacter( '［', "Fonts/japromancharas", new Rectangle( 573, 1, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '＼', "Fonts/japromancharas", new Rectangle( 580, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '］', "Fonts/japromancharas", new Rectangle( 590, 1, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '＾', "Fonts/japromancharas", new Rectangle( 597, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '＿', "Fonts/japromancharas", new Rectangle( 607, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The backtick is 5 wide, so 'ａ' starts at 617 + 5 + 1 = 623.
            character = new SpringFontCharacter( '｀', "Fonts/japromancharas", new Rectangle( 617, 1, 5, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The fullwidth lowercase letters U+FF41 to U+FF5A follow, mostly 9 wide, with 'ｉ',
            // 'ｊ' and 'ｌ' narrower.
            character = new SpringFontCharacter( 'ａ', "Fonts/japromancharas", new Rectangle( 623, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｂ', "Fonts/japromancharas", new Rectangle( 633, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｃ', "Fonts/japromancharas", new Rectangle( 643, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｄ', "Fonts/japromancharas", new Rectangle( 653, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｅ', "Fonts/japromancharas", new Rectangle( 663, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｆ', "Fonts/japromancharas", new Rectangle( 673, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｇ', "Fonts/japromancharas", new Rectangle( 683, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｈ', "Fonts/japromancharas", new Rectangle( 693, 1, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｉ', "Fonts/japromancharas", new Rectangle( 703, 1, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // 'ｊ' is the last glyph on the first row. It spans columns 710 to 716, so the row ends
            // at x 717. Any glyph added after it has to go on the second row.
            character = new SpringFontCharacter( 'ｊ', "Fonts/japromancharas", new Rectangle( 710, 1, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The second row starts here at x=1. Its y of 22 is the first row's y of 1 plus its
            // height of 20 plus a one-pixel gap. Every later glyph uses y=22.
            character = new SpringFontCharacter( 'ｋ', "Fonts/japromancharas", new Rectangle( 1, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｌ', "Fonts/japromancharas", new Rectangle( 11, 22, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｍ', "Fonts/japromancharas", new Rectangle( 18, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｎ', "Fonts/japromancharas", new Rectangle( 28, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｏ', "Fonts/japromancharas", new Rectangle( 38, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｐ', "Fonts/japromancharas", new Rectangle( 48, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｑ', "Fonts/japromancharas", new Rectangle( 58, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｒ', "Fonts/japromancharas", new Rectangle( 68, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｓ', "Fonts/japromancharas", new Rectangle( 78, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｔ', "Fonts/japromancharas", new Rectangle( 88, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｕ', "Fonts/japromancharas", new Rectangle( 98, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｖ', "Fonts/japromancharas", new Rectangle( 108, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｗ', "Fonts/japromancharas", new Rectangle( 118, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｘ', "Fonts/japromancharas", new Rectangle( 128, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｙ', "Fonts/japromancharas", new Rectangle( 138, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｚ', "Fonts/japromancharas", new Rectangle( 148, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '｛', "Fonts/japromancharas", new Rectangle( 158, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The vertical bar is 14 wide, so '｝' starts at 168 + 14 + 1 = 183.
            character = new SpringFontCharacter( '｜', "Fonts/japromancharas", new Rectangle( 168, 22, 14, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '｝', "Fonts/japromancharas", new Rectangle( 183, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '～', "Fonts/japromancharas", new Rectangle( 193, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The two white parentheses (U+FF5F and U+FF60) close the fullwidth part of the range,
            // right after the tilde at U+FF5E. They have to stay in order so that the run of keys
            // has no gaps up to endIndex.
            character = new SpringFontCharacter( '｟', "Fonts/japromancharas", new Rectangle( 203, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '｠', "Fonts/japromancharas", new Rectangle( 213, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The halfwidth section starts here at U+FF61 with the ideographic full stop, followed
            // by the corner brackets. From here most glyphs are 7 wide, so x mostly steps by 8.
            character = new SpringFontCharacter( '｡', "Fonts/japromancharas", new Rectangle( 223, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '｢', "Fonts/japromancharas", new Rectangle( 231, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '｣', "Fonts/japromancharas", new Rectangle( 239, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The halfwidth ideographic comma is the narrowest glyph at 3 wide, so the middle dot
            // starts at 247 + 3 + 1 = 251. The dot is 6 wide, which puts 'ｦ' at 258.
            character = new SpringFontCharacter( '､', "Fonts/japromancharas", new Rectangle( 247, 22, 3, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( '･', "Fonts/japromancharas", new Rectangle( 251, 22, 6, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The halfwidth katakana begin here at U+FF66. The small kana follow, up to U+FF6F,
            // all 7 wide and 8 apart.
            character = new SpringFontCharacter( 'ｦ', "Fonts/japromancharas", new Rectangle( 258, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｧ', "Fonts/japromancharas", new Rectangle( 266, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｨ', "Fonts/japromancharas", new Rectangle( 274, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｩ', "Fonts/japromancharas", new Rectangle( 282, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｪ', "Fonts/japromancharas", new Rectangle( 290, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｫ', "Fonts/japromancharas", new Rectangle( 298, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｬ', "Fonts/japromancharas", new Rectangle( 306, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｭ', "Fonts/japromancharas", new Rectangle( 314, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｮ', "Fonts/japromancharas", new Rectangle( 322, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｯ', "Fonts/japromancharas", new Rectangle( 330, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The prolonged sound mark sits at U+FF70, between the small kana and 'ｱ' at U+FF71.
            // It therefore comes in this position in the sequence, not at the end.
            character = new SpringFontCharacter( 'ｰ', "Fonts/japromancharas", new Rectangle( 338, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The main halfwidth kana run from 'ｱ' (U+FF71) to 'ﾝ' (U+FF9D). Most are 7 wide,
            // starting at 346 and stepping by 8.
            character = new SpringFontCharacter( 'ｱ', "Fonts/japromancharas", new Rectangle( 346, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｲ', "Fonts/japromancharas", new Rectangle( 354, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｳ', "Fonts/japromancharas", new Rectangle( 362, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｴ', "Fonts/japromancharas", new Rectangle( 370, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｵ', "Fonts/japromancharas", new Rectangle( 378, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｶ', "Fonts/japromancharas", new Rectangle( 386, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｷ', "Fonts/japromancharas", new Rectangle( 394, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｸ', "Fonts/japromancharas", new Rectangle( 402, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｹ', "Fonts/japromancharas", new Rectangle( 410, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｺ', "Fonts/japromancharas", new Rectangle( 418, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // 'ｻ' is 8 wide, so 'ｼ' starts at 426 + 8 + 1 = 435, and the later kana are one pixel
            // further right than a pure 8-step would give.
            character = new SpringFontCharacter( 'ｻ', "Fonts/japromancharas", new Rectangle( 426, 22, 8, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｼ', "Fonts/japromancharas", new Rectangle( 435, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｽ', "Fonts/japromancharas", new Rectangle( 443, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｾ', "Fonts/japromancharas", new Rectangle( 451, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ｿ', "Fonts/japromancharas", new Rectangle( 459, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾀ', "Fonts/japromancharas", new Rectangle( 467, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾁ', "Fonts/japromancharas", new Rectangle( 475, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾂ', "Fonts/japromancharas", new Rectangle( 483, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾃ', "Fonts/japromancharas", new Rectangle( 491, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾄ', "Fonts/japromancharas", new Rectangle( 499, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾅ', "Fonts/japromancharas", new Rectangle( 507, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾆ', "Fonts/japromancharas", new Rectangle( 515, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾇ', "Fonts/japromancharas", new Rectangle( 523, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾈ', "Fonts/japromancharas", new Rectangle( 531, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾉ', "Fonts/japromancharas", new Rectangle( 539, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // 'ﾊ' is 9 wide, so 'ﾋ' starts at 547 + 9 + 1 = 557.
            character = new SpringFontCharacter( 'ﾊ', "Fonts/japromancharas", new Rectangle( 547, 22, 9, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾋ', "Fonts/japromancharas", new Rectangle( 557, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾌ', "Fonts/japromancharas", new Rectangle( 565, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾍ', "Fonts/japromancharas", new Rectangle( 573, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾎ', "Fonts/japromancharas", new Rectangle( 581, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾏ', "Fonts/japromancharas", new Rectangle( 589, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾐ', "Fonts/japromancharas", new Rectangle( 597, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾑ', "Fonts/japromancharas", new Rectangle( 605, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾒ', "Fonts/japromancharas", new Rectangle( 613, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾓ', "Fonts/japromancharas", new Rectangle( 621, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾔ', "Fonts/japromancharas", new Rectangle( 629, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾕ', "Fonts/japromancharas", new Rectangle( 637, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾖ', "Fonts/japromancharas", new Rectangle( 645, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾗ', "Fonts/japromancharas", new Rectangle( 653, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾘ', "Fonts/japromancharas", new Rectangle( 661, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // 'ﾙ' is 8 wide, so 'ﾚ' starts at 669 + 8 + 1 = 678, and the remaining glyphs continue
            // from there.
            character = new SpringFontCharacter( 'ﾙ', "Fonts/japromancharas", new Rectangle( 669, 22, 8, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾚ', "Fonts/japromancharas", new Rectangle( 678, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾛ', "Fonts/japromancharas", new Rectangle( 686, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾜ', "Fonts/japromancharas", new Rectangle( 694, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            character = new SpringFontCharacter( 'ﾝ', "Fonts/japromancharas", new Rectangle( 702, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The halfwidth voiced mark (U+FF9E) and, next, the semi-voiced mark (U+FF9F) are
            // entered as ordinary standalone characters with their own rectangles. Nothing in this
            // method combines them with a preceding kana.
            character = new SpringFontCharacter( 'ﾞ', "Fonts/japromancharas", new Rectangle( 710, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
            // The last entry is U+FF9F, which is 65439, the value the constructor gives endIndex.
            // Its rectangle spans x 718 to 724, so the second row ends at x 725.
            character = new SpringFontCharacter( 'ﾟ', "Fonts/japromancharas", new Rectangle( 718, 22, 7, 20 ), CharSet.Ascii, 0.46f, 0, -0.5f, 0 );
            FontDictionary.Add( character.Character, character );
        }

        /// <summary>
        /// Sets the inherited range fields for this set. Construction adds no glyphs; CreateFontSet
        /// has to be called separately with a dictionary to get them.
        /// </summary>
        public FontSet_JapaneseRoman_CJK()
        {
            // The same CharSet.Ascii value is also passed to every glyph in CreateFontSet, so the
            // set and its characters carry one consistent tag.
            this.CharacterSet = CharSet.Ascii;
            // 65280 is 0xFF00, the code point of the first key CreateFontSet adds.
            this.startIndex = 65280;
            // 65439 is 0xFF9F, the code point of the last key CreateFontSet adds. Counting both
            // ends, 65439 - 65280 + 1 = 160 code points, one for each entry the method adds, with
            // none missing. Extending the range means adding entries for every new code point, and
            // the reverse.
            this.endIndex = 65439;
        }
    }
}
