using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing
{
    //http://unicode-table.com
    class FontSet_JapanesePunctuation_Japanese:FontBase
    {
        /// <summary>
        /// Sets only the three FontBase fields and builds no glyphs. The dictionary stays untouched
        /// until CreateFontSet is called.
        /// </summary>
        public FontSet_JapanesePunctuation_Japanese()
        {
            // The same language value is also passed to every SpringFontCharacter in
            // CreateFontSet, so the set's language and each glyph's language agree.
            languageType = SEngine.Localization.Language.Japanese;
            startIndex = 12288;
            // 12350 is the code point of '〾', the last character added. 12350 − 12288 = 62, so
            // counting both ends the span holds 63 characters. CreateFontSet adds exactly 63
            // entries, one for each code point in between, with none skipped.
            endIndex = 12350;
        }

        /// <summary>
        /// Fills the caller's dictionary in place and returns nothing. Dictionary.Add throws
        /// ArgumentException on a key that is already present. Calling this twice on one
        /// dictionary, or after another set has added any of these characters, stops at the first
        /// clash and leaves the earlier entries added. A null dictionary fails on the first Add.
        /// </summary>
        public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
        {
            // Row 1 starts at (1, 1). Each later rectangle in a row starts one unit past the right
            // edge of the one before it: x = previous x + previous width + 1. Every rectangle is
            // 20 high. Widths differ per glyph, so any change to one width shifts the x of every
            // following entry in that row.
            SpringFontCharacter fchar = new SpringFontCharacter('　', "Fonts/jappunctuation", new Rectangle(1, 1, 6, 20), SEngine.Localization.Language.Japanese, 0.44f);
            // Keyed by fchar.Character rather than by the literal, so the key always matches
            // whatever character the SpringFontCharacter was built with.
            FontDictionary.Add(fchar.Character, fchar);

            // Trace of the packing rule: the first rectangle starts at x=1 with width 6, so this
            // one starts at 1 + 6 + 1 = 8.
            fchar = new SpringFontCharacter('、', "Fonts/jappunctuation", new Rectangle(8, 1, 5, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // 8 + 5 + 1 = 14, continuing the same chain from the previous width of 5.
            fchar = new SpringFontCharacter('。', "Fonts/jappunctuation", new Rectangle(14, 1, 8, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〃', "Fonts/jappunctuation", new Rectangle(23, 1, 9, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〄', "Fonts/jappunctuation", new Rectangle(33, 1, 17, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('々', "Fonts/jappunctuation", new Rectangle(51, 1, 11, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〆', "Fonts/jappunctuation", new Rectangle(63, 1, 14, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〇', "Fonts/jappunctuation", new Rectangle(78, 1, 17, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // This pair of brackets shares width 6 and sits side by side: 96 + 6 + 1 = 103 for the
            // closing one.
            fchar = new SpringFontCharacter('〈', "Fonts/jappunctuation", new Rectangle(96, 1, 6, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〉', "Fonts/jappunctuation", new Rectangle(103, 1, 6, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // The double brackets are wider than the single ones, 10 against 6, and again sit next
            // to each other: 110 + 10 + 1 = 121.
            fchar = new SpringFontCharacter('《', "Fonts/jappunctuation", new Rectangle(110, 1, 10, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('》', "Fonts/jappunctuation", new Rectangle(121, 1, 10, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // The opening and closing corner brackets do not share a width, 7 and 8. So 132 + 7 +
            // 1 = 140 for the next start, not 141.
            fchar = new SpringFontCharacter('「', "Fonts/jappunctuation", new Rectangle(132, 1, 7, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            fchar = new SpringFontCharacter('」', "Fonts/jappunctuation", new Rectangle(140, 1, 8, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            fchar = new SpringFontCharacter('『', "Fonts/jappunctuation", new Rectangle(149, 1, 10, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // Last entry of row 1, the sixteenth code point. It ends at 160 + 10 = 170, and the
            // row holds characters 12288 through 12303.
            fchar = new SpringFontCharacter('』', "Fonts/jappunctuation", new Rectangle(160, 1, 10, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // Row 2 begins at y = 22, which is row 1's y of 1 plus its height of 20 plus one unit
            // of gap. The x chain restarts at 1, and this row covers the next sixteen code points.
            fchar = new SpringFontCharacter('【', "Fonts/jappunctuation", new Rectangle(1, 22, 7, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('】', "Fonts/jappunctuation", new Rectangle(9, 22, 8, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // Two wide entries of 14 follow in a row: 18 + 14 + 1 = 33, then 33 + 14 + 1 = 48.
            fchar = new SpringFontCharacter('〒', "Fonts/jappunctuation", new Rectangle(18, 22, 14, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〓', "Fonts/jappunctuation", new Rectangle(33, 22, 14, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〔', "Fonts/jappunctuation", new Rectangle(48, 22, 6, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            fchar = new SpringFontCharacter('〕', "Fonts/jappunctuation", new Rectangle(55, 22, 6, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〖', "Fonts/jappunctuation", new Rectangle(62, 22, 8, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            fchar = new SpringFontCharacter('〗', "Fonts/jappunctuation", new Rectangle(71, 22, 8, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            fchar = new SpringFontCharacter('〘', "Fonts/jappunctuation", new Rectangle(80, 22, 8, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〙', "Fonts/jappunctuation", new Rectangle(89, 22, 8, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〚', "Fonts/jappunctuation", new Rectangle(98, 22, 7, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〛', "Fonts/jappunctuation", new Rectangle(106, 22, 7, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // One of the widest entries in row 2 at 15. 114 + 15 + 1 = 130 gives the start of the
            // next glyph.
            fchar = new SpringFontCharacter('〜', "Fonts/jappunctuation", new Rectangle(114, 22, 15, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〝', "Fonts/jappunctuation", new Rectangle(130, 22, 7, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            fchar = new SpringFontCharacter('〞', "Fonts/jappunctuation", new Rectangle(138, 22, 9, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            // Last entry of row 2. It ends at 148 + 8 = 156, and the row closes at code point
            // 12319.
            fchar = new SpringFontCharacter('〟', "Fonts/jappunctuation", new Rectangle(148, 22, 8, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // Row 3 begins at y = 43 (22 + 20 + 1), again restarting x at 1.
            fchar = new SpringFontCharacter('〠', "Fonts/jappunctuation", new Rectangle(1, 43, 11, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // The widest rectangle in the set, at 24 units. 13 + 24 + 1 = 38 gives the start of
            // the next entry.
            fchar = new SpringFontCharacter('〡', "Fonts/jappunctuation", new Rectangle(13, 43, 24, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〢', "Fonts/jappunctuation", new Rectangle(38, 43, 7, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            fchar = new SpringFontCharacter('〣', "Fonts/jappunctuation", new Rectangle(46, 43, 11, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            fchar = new SpringFontCharacter('〤', "Fonts/jappunctuation", new Rectangle(58, 43, 12, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〥', "Fonts/jappunctuation", new Rectangle(71, 43, 11, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            fchar = new SpringFontCharacter('〦', "Fonts/jappunctuation", new Rectangle(83, 43, 15, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〧', "Fonts/jappunctuation", new Rectangle(99, 43, 15, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〨', "Fonts/jappunctuation", new Rectangle(115, 43, 15, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〩', "Fonts/jappunctuation", new Rectangle(131, 43, 16, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // The next run of entries is narrow, widths 5 and 6, so each start moves by only 6 or
            // 7: 148 → 154 → 161 → 168.
            fchar = new SpringFontCharacter('〪', "Fonts/jappunctuation", new Rectangle(148, 43, 5, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            fchar = new SpringFontCharacter('〫', "Fonts/jappunctuation", new Rectangle(154, 43, 6, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            fchar = new SpringFontCharacter('〬', "Fonts/jappunctuation", new Rectangle(161, 43, 6, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〭', "Fonts/jappunctuation", new Rectangle(168, 43, 5, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // The two narrowest rectangles in the set, width 4 each: 174 + 4 + 1 = 179. They close
            // row 3 at code point 12335.
            fchar = new SpringFontCharacter('〮', "Fonts/jappunctuation", new Rectangle(174, 43, 4, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〯', "Fonts/jappunctuation", new Rectangle(179, 43, 4, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);


            // Row 4 begins at y = 64 (43 + 20 + 1). It holds only 15 entries, because the range
            // ends at endIndex 12350 rather than at the sixteenth slot.
            fchar = new SpringFontCharacter('〰', "Fonts/jappunctuation", new Rectangle(1, 64, 19, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〱', "Fonts/jappunctuation", new Rectangle(21, 64, 9, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〲', "Fonts/jappunctuation", new Rectangle(31, 64, 13, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            fchar = new SpringFontCharacter('〳', "Fonts/jappunctuation", new Rectangle(45, 64, 9, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〴', "Fonts/jappunctuation", new Rectangle(55, 64, 14, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〵', "Fonts/jappunctuation", new Rectangle(70, 64, 9, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // Two wide entries in a row: 80 + 17 + 1 = 98, then 98 + 19 + 1 = 118.
            fchar = new SpringFontCharacter('〶', "Fonts/jappunctuation", new Rectangle(80, 64, 17, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〷', "Fonts/jappunctuation", new Rectangle(98, 64, 19, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〸', "Fonts/jappunctuation", new Rectangle(118, 64, 14, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〹', "Fonts/jappunctuation", new Rectangle(133, 64, 14, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〺', "Fonts/jappunctuation", new Rectangle(148, 64, 15, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            
            fchar = new SpringFontCharacter('〻', "Fonts/jappunctuation", new Rectangle(164, 64, 8, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // 173 + 7 + 1 = 181, then 181 + 16 + 1 = 198 for the final start.
            fchar = new SpringFontCharacter('〼', "Fonts/jappunctuation", new Rectangle(173, 64, 7, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            fchar = new SpringFontCharacter('〽', "Fonts/jappunctuation", new Rectangle(181, 64, 16, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);

            // Final entry, matching endIndex 12350. Its rectangle ends at 198 + 14 = 212, the
            // furthest right of any row. A character added past this point would also need
            // endIndex raised to keep the span and the dictionary in step.
            fchar = new SpringFontCharacter('〾', "Fonts/jappunctuation", new Rectangle(198, 64, 14, 20), SEngine.Localization.Language.Japanese, 0.44f);
            FontDictionary.Add(fchar.Character, fchar);
        }
    }
}
