/*
 * Fills a caller-supplied dictionary with glyph descriptions for one font set. Each entry pairs a
 * character with a sprite-sheet texture path, the pixel rectangle of that glyph on the sheet, a
 * CharSet tag and four float values. CreateFontSet overrides a FontBase method and does nothing
 * except build SpringFontCharacter objects and Add them, keyed by each object's Character
 * property, so the passed-in dictionary is the only state it touches. On the sheet, glyphs sit in
 * rows 15 pixels apart, each row covering a block of up to 32 consecutive code points, with 4
 * blank columns between neighbouring cells. Dictionary.Add throws when a key is already present,
 * so the method needs a dictionary that holds none of these characters, and a second run on the
 * same dictionary fails at the first entry.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using SEngine;

namespace DesertIslandFishing
{
    partial class FontSet_RussianWide_Russian : SEngine.FontBase
    {
        /// <summary>
        /// Builds every glyph entry in one straight pass, with no branches or loops. Each block
        /// constructs one SpringFontCharacter and adds it at once, so the dictionary grows in the
        /// order the entries appear. The method returns nothing and keeps no fields; its whole
        /// effect is on FontDictionary. That dictionary must be non-null and must not already
        /// contain any of these keys. Otherwise Add throws partway through, and the entries added
        /// before the failure stay in the dictionary.
        /// </summary>
        public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
        {
   
    // The first glyph sits in the sheet's top-left cell. XNA's Rectangle takes x, y, width and
    // height, so this one covers columns 4 to 6 and rows 4 to 14. Every entry in this method uses
    // height 11, the same texture path, the same CharSet value and the same four floats. Only the
    // character and the rectangle's x, y and width change from entry to entry.
    SpringFontCharacter c_0080 = new SpringFontCharacter('\u0080',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 4, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    // Dictionary.Add throws ArgumentException when the key is already present, so a repeated call
    // stops here and leaves the rest of the set unadded. A null dictionary fails here with
    // NullReferenceException before anything is stored. The key comes from the object's Character
    // property, not directly from the literal passed to the constructor above.
    FontDictionary.Add(c_0080.Character, c_0080);
    // Left edge 11 = 4 + 3 + 4, which is the previous glyph's x, plus its width, plus a 4-column
    // gap; this cell spans columns 11 to 13.
    SpringFontCharacter c_0081 = new SpringFontCharacter('\u0081',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(11, 4, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0081.Character, c_0081);
    // Left edge 18 = 11 + 3 + 4; the glyph spans columns 18 to 20.
    SpringFontCharacter c_0082 = new SpringFontCharacter('\u0082',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(18, 4, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0082.Character, c_0082);
    // Left edge 25 = 18 + 3 + 4; at width 4 it spans columns 25 to 28.
    SpringFontCharacter c_0083 = new SpringFontCharacter('\u0083',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(25, 4, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0083.Character, c_0083);
    // Left edge 33 = 25 + 4 + 4; the wider previous glyph pushes this one a column further than a
    // width-3 neighbour would.
    SpringFontCharacter c_0084 = new SpringFontCharacter('\u0084',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(33, 4, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0084.Character, c_0084);
    // Left edge 40 = 33 + 3 + 4; spans columns 40 to 42.
    SpringFontCharacter c_0085 = new SpringFontCharacter('\uE085',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(40, 4, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0085.Character, c_0085);
    // Left edge 47 = 40 + 3 + 4; spans columns 47 to 50.
    SpringFontCharacter c_0086 = new SpringFontCharacter('\u0086',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(47, 4, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0086.Character, c_0086);
    // Left edge 55 = 47 + 4 + 4; spans columns 55 to 58.
    SpringFontCharacter c_0087 = new SpringFontCharacter('\u0087',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(55, 4, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0087.Character, c_0087);
    // Left edge 63 = 55 + 4 + 4; spans columns 63 to 66.
    SpringFontCharacter c_0088 = new SpringFontCharacter('\u0088',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(63, 4, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0088.Character, c_0088);
    // Left edge 71 = 63 + 4 + 4; at width 9 this is one of the widest cells in the row, columns 71
    // to 79.
    SpringFontCharacter c_0089 = new SpringFontCharacter('\u0089',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(71, 4, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0089.Character, c_0089);
    // Left edge 84 = 71 + 9 + 4; spans columns 84 to 88.
    SpringFontCharacter c_008A = new SpringFontCharacter('\u008A',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(84, 4, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_008A.Character, c_008A);
    // Left edge 93 = 84 + 5 + 4; spans columns 93 to 96.
    SpringFontCharacter c_008B = new SpringFontCharacter('\u008B',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(93, 4, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_008B.Character, c_008B);
    // Left edge 101 = 93 + 4 + 4; width 7 gives columns 101 to 107.
    SpringFontCharacter c_008C = new SpringFontCharacter('\u008C',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(101, 4, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_008C.Character, c_008C);
    // Left edge 112 = 101 + 7 + 4; spans columns 112 to 114.
    SpringFontCharacter c_008D = new SpringFontCharacter('\u008D',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(112, 4, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_008D.Character, c_008D);
    // Left edge 119 = 112 + 3 + 4; spans columns 119 to 121.
    SpringFontCharacter c_008E = new SpringFontCharacter('\u008E',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(119, 4, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_008E.Character, c_008E);
    // Left edge 126 = 119 + 3 + 4; spans columns 126 to 128.
    SpringFontCharacter c_008F = new SpringFontCharacter('\u008F',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(126, 4, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_008F.Character, c_008F);
    // Left edge 133 = 126 + 3 + 4; spans columns 133 to 135.
    SpringFontCharacter c_0090 = new SpringFontCharacter('\u0090',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(133, 4, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0090.Character, c_0090);
    // Left edge 140 = 133 + 3 + 4; width 2 makes this one of the narrowest cells, columns 140 to
    // 141.
    SpringFontCharacter c_0091 = new SpringFontCharacter('\u0091',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(140, 4, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0091.Character, c_0091);
    // Left edge 146 = 140 + 2 + 4; spans columns 146 to 147.
    SpringFontCharacter c_0092 = new SpringFontCharacter('\u0092',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(146, 4, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0092.Character, c_0092);
    // Left edge 152 = 146 + 2 + 4; spans columns 152 to 155.
    SpringFontCharacter c_0093 = new SpringFontCharacter('\u0093',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(152, 4, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0093.Character, c_0093);
    // Left edge 160 = 152 + 4 + 4; spans columns 160 to 163.
    SpringFontCharacter c_0094 = new SpringFontCharacter('\u0094',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(160, 4, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0094.Character, c_0094);
    // Left edge 168 = 160 + 4 + 4; spans columns 168 to 170.
    SpringFontCharacter c_0095 = new SpringFontCharacter('\u0095',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(168, 4, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0095.Character, c_0095);
    // Left edge 175 = 168 + 3 + 4; spans columns 175 to 178.
    SpringFontCharacter c_0096 = new SpringFontCharacter('\u0096',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(175, 4, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0096.Character, c_0096);
    // Left edge 183 = 175 + 4 + 4; width 9 gives columns 183 to 191.
    SpringFontCharacter c_0097 = new SpringFontCharacter('\u0097',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(183, 4, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0097.Character, c_0097);
    // Left edge 196 = 183 + 9 + 4; spans columns 196 to 200.
    SpringFontCharacter c_0098 = new SpringFontCharacter('\u0098',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(196, 4, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0098.Character, c_0098);
    // Left edge 205 = 196 + 5 + 4; width 10, the widest in this row, spans columns 205 to 214.
    SpringFontCharacter c_0099 = new SpringFontCharacter('\u0099',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(205, 4, 10, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0099.Character, c_0099);
    // Left edge 219 = 205 + 10 + 4; spans columns 219 to 223.
    SpringFontCharacter c_009A = new SpringFontCharacter('\u009A',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(219, 4, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_009A.Character, c_009A);
    // Left edge 228 = 219 + 5 + 4; spans columns 228 to 231.
    SpringFontCharacter c_009B = new SpringFontCharacter('\u009B',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(228, 4, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_009B.Character, c_009B);
    // Left edge 236 = 228 + 4 + 4; width 8 gives columns 236 to 243.
    SpringFontCharacter c_009C = new SpringFontCharacter('\u009C',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(236, 4, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_009C.Character, c_009C);
    // Left edge 248 = 236 + 8 + 4; spans columns 248 to 250.
    SpringFontCharacter c_009D = new SpringFontCharacter('\u009D',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(248, 4, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_009D.Character, c_009D);
    // Left edge 255 = 248 + 3 + 4; spans columns 255 to 257.
    SpringFontCharacter c_009E = new SpringFontCharacter('\u009E',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(255, 4, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_009E.Character, c_009E);
    // Left edge 262 = 255 + 3 + 4; the last cell of the top row ends at column 267.
    SpringFontCharacter c_009F = new SpringFontCharacter('\u009F',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(262, 4, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    // This closes the top row: 32 consecutive entries, laid left to right at y 4 and stored in
    // code-point order.
    FontDictionary.Add(c_009F.Character, c_009F);
    // The second row starts at y 19 = 4 + 11 + 4, which is one glyph height plus the 4-row gap
    // below the top row. Its first entry here sits at x 57 rather than 4, so nothing left of
    // column 57 in this row is mapped by this method. ¦ spans columns 57 to 58.
    SpringFontCharacter c_00A6 = new SpringFontCharacter('¦',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(57, 19, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00A6.Character, c_00A6);
    // Left edge 63 = 57 + 2 + 4; spans columns 63 to 67.
    SpringFontCharacter c_00A7 = new SpringFontCharacter('§',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(63, 19, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00A7.Character, c_00A7);
    // Left edge 72 = 63 + 5 + 4; spans columns 72 to 75.
    SpringFontCharacter c_00A8 = new SpringFontCharacter('¨',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(72, 19, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00A8.Character, c_00A8);
    // Left edge 80 = 72 + 4 + 4; width 8 gives columns 80 to 87.
    SpringFontCharacter c_00A9 = new SpringFontCharacter('©',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(80, 19, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00A9.Character, c_00A9);
    // Left edge 92 = 80 + 8 + 4; spans columns 92 to 96.
    SpringFontCharacter c_00AA = new SpringFontCharacter('ª',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(92, 19, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00AA.Character, c_00AA);
    // Left edge 101 = 92 + 5 + 4; spans columns 101 to 107.
    SpringFontCharacter c_00AB = new SpringFontCharacter('«',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(101, 19, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00AB.Character, c_00AB);
    // Left edge 112 = 101 + 7 + 4; spans columns 112 to 117.
    SpringFontCharacter c_00AC = new SpringFontCharacter('¬',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(112, 19, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00AC.Character, c_00AC);
    // U+00AD, the soft hyphen, is given a visible 3-wide cell like any other entry; left edge 122
    // = 112 + 6 + 4, spanning columns 122 to 124.
    SpringFontCharacter c_00AD = new SpringFontCharacter('\u00AD',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(122, 19, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00AD.Character, c_00AD);
    // Left edge 129 = 122 + 3 + 4; width 8 gives columns 129 to 136.
    SpringFontCharacter c_00AE = new SpringFontCharacter('®',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(129, 19, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00AE.Character, c_00AE);
    // Left edge 141 = 129 + 8 + 4; spans columns 141 to 147.
    SpringFontCharacter c_00AF = new SpringFontCharacter('¯',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(141, 19, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00AF.Character, c_00AF);
    // Left edge 152 = 141 + 7 + 4; spans columns 152 to 155.
    SpringFontCharacter c_00B0 = new SpringFontCharacter('°',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(152, 19, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00B0.Character, c_00B0);
    // Left edge 160 = 152 + 4 + 4; spans columns 160 to 163.
    SpringFontCharacter c_00B1 = new SpringFontCharacter('±',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(160, 19, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00B1.Character, c_00B1);
    // Left edge 168 = 160 + 4 + 4; spans columns 168 to 171.
    SpringFontCharacter c_00B2 = new SpringFontCharacter('²',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(168, 19, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00B2.Character, c_00B2);
    // Left edge 176 = 168 + 4 + 4; spans columns 176 to 179.
    SpringFontCharacter c_00B3 = new SpringFontCharacter('³',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(176, 19, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00B3.Character, c_00B3);
    // Left edge 184 = 176 + 4 + 4; width 2 gives columns 184 to 185.
    SpringFontCharacter c_00B4 = new SpringFontCharacter('´',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(184, 19, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00B4.Character, c_00B4);
    // Left edge 190 = 184 + 2 + 4; spans columns 190 to 194.
    SpringFontCharacter c_00B5 = new SpringFontCharacter('µ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(190, 19, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00B5.Character, c_00B5);
    // Left edge 199 = 190 + 5 + 4; spans columns 199 to 205.
    SpringFontCharacter c_00B6 = new SpringFontCharacter('¶',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(199, 19, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00B6.Character, c_00B6);
    // Left edge 210 = 199 + 7 + 4; width 2 gives columns 210 to 211.
    SpringFontCharacter c_00B7 = new SpringFontCharacter('·',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(210, 19, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00B7.Character, c_00B7);
    // Left edge 216 = 210 + 2 + 4; spans columns 216 to 218.
    SpringFontCharacter c_00B8 = new SpringFontCharacter('¸',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(216, 19, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00B8.Character, c_00B8);
    // Left edge 223 = 216 + 3 + 4; spans columns 223 to 226.
    SpringFontCharacter c_00B9 = new SpringFontCharacter('¹',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(223, 19, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00B9.Character, c_00B9);
    // Left edge 231 = 223 + 4 + 4; spans columns 231 to 234.
    SpringFontCharacter c_00BA = new SpringFontCharacter('º',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(231, 19, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00BA.Character, c_00BA);
    // Left edge 239 = 231 + 4 + 4; spans columns 239 to 245.
    SpringFontCharacter c_00BB = new SpringFontCharacter('»',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(239, 19, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00BB.Character, c_00BB);
    // Left edge 250 = 239 + 7 + 4; width 9 gives columns 250 to 258.
    SpringFontCharacter c_00BC = new SpringFontCharacter('¼',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(250, 19, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00BC.Character, c_00BC);
    // Left edge 263 = 250 + 9 + 4; spans columns 263 to 271.
    SpringFontCharacter c_00BD = new SpringFontCharacter('½',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(263, 19, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00BD.Character, c_00BD);
    // Left edge 276 = 263 + 9 + 4; width 10 gives columns 276 to 285.
    SpringFontCharacter c_00BE = new SpringFontCharacter('¾',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(276, 19, 10, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00BE.Character, c_00BE);
    // Left edge 290 = 276 + 10 + 4; the row's last cell ends at column 294.
    SpringFontCharacter c_00BF = new SpringFontCharacter('¿',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(290, 19, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00BF.Character, c_00BF);
    // The third row is at y 34 = 19 + 15, and x returns to 4. From here on each row holds one
    // block of 32 code points, À through ß on this one; À spans columns 4 to 8.
    SpringFontCharacter c_00C0 = new SpringFontCharacter('À',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00C0.Character, c_00C0);
    // Left edge 13 = 4 + 5 + 4; spans columns 13 to 17.
    SpringFontCharacter c_00C1 = new SpringFontCharacter('Á',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(13, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00C1.Character, c_00C1);
    // Left edge 22 = 13 + 5 + 4; spans columns 22 to 26.
    SpringFontCharacter c_00C2 = new SpringFontCharacter('Â',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(22, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00C2.Character, c_00C2);
    // Left edge 31 = 22 + 5 + 4; spans columns 31 to 35.
    SpringFontCharacter c_00C3 = new SpringFontCharacter('Ã',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(31, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00C3.Character, c_00C3);
    // Left edge 40 = 31 + 5 + 4; spans columns 40 to 44.
    SpringFontCharacter c_00C4 = new SpringFontCharacter('Ä',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(40, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00C4.Character, c_00C4);
    // Left edge 49 = 40 + 5 + 4; spans columns 49 to 53.
    SpringFontCharacter c_00C5 = new SpringFontCharacter('Å',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(49, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00C5.Character, c_00C5);
    // Left edge 58 = 49 + 5 + 4; width 7 gives columns 58 to 64.
    SpringFontCharacter c_00C6 = new SpringFontCharacter('Æ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(58, 34, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00C6.Character, c_00C6);
    // Left edge 69 = 58 + 7 + 4; spans columns 69 to 73.
    SpringFontCharacter c_00C7 = new SpringFontCharacter('Ç',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(69, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00C7.Character, c_00C7);
    // Left edge 78 = 69 + 5 + 4; spans columns 78 to 81.
    SpringFontCharacter c_00C8 = new SpringFontCharacter('È',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(78, 34, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00C8.Character, c_00C8);
    // Left edge 86 = 78 + 4 + 4; spans columns 86 to 89.
    SpringFontCharacter c_00C9 = new SpringFontCharacter('É',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(86, 34, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00C9.Character, c_00C9);
    // Left edge 94 = 86 + 4 + 4; spans columns 94 to 97.
    SpringFontCharacter c_00CA = new SpringFontCharacter('Ê',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(94, 34, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00CA.Character, c_00CA);
    // Left edge 102 = 94 + 4 + 4; spans columns 102 to 105.
    SpringFontCharacter c_00CB = new SpringFontCharacter('Ë',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(102, 34, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00CB.Character, c_00CB);
    // Ì is placed at 111, five columns past Ë's right edge at 105 rather than the four used
    // between most neighbours. Recomputing x by the running sum would move it to 110.
    SpringFontCharacter c_00CC = new SpringFontCharacter('Ì',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(111, 34, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00CC.Character, c_00CC);
    // Left edge 118 = 111 + 3 + 4, so the running sum resumes from Ì's own position; spans columns
    // 118 to 121.
    SpringFontCharacter c_00CD = new SpringFontCharacter('Í',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(118, 34, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00CD.Character, c_00CD);
    // Left edge 126 = 118 + 4 + 4; spans columns 126 to 129.
    SpringFontCharacter c_00CE = new SpringFontCharacter('Î',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(126, 34, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00CE.Character, c_00CE);
    // Left edge 134 = 126 + 4 + 4; spans columns 134 to 137.
    SpringFontCharacter c_00CF = new SpringFontCharacter('Ï',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(134, 34, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00CF.Character, c_00CF);
    // Left edge 142 = 134 + 4 + 4; width 6 gives columns 142 to 147.
    SpringFontCharacter c_00D0 = new SpringFontCharacter('Ð',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(142, 34, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00D0.Character, c_00D0);
    // Left edge 152 = 142 + 6 + 4; spans columns 152 to 156.
    SpringFontCharacter c_00D1 = new SpringFontCharacter('Ñ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(152, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00D1.Character, c_00D1);
    // Left edge 161 = 152 + 5 + 4; spans columns 161 to 165.
    SpringFontCharacter c_00D2 = new SpringFontCharacter('Ò',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(161, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00D2.Character, c_00D2);
    // Left edge 170 = 161 + 5 + 4; spans columns 170 to 174.
    SpringFontCharacter c_00D3 = new SpringFontCharacter('Ó',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(170, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00D3.Character, c_00D3);
    // Left edge 179 = 170 + 5 + 4; spans columns 179 to 183.
    SpringFontCharacter c_00D4 = new SpringFontCharacter('Ô',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(179, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00D4.Character, c_00D4);
    // Left edge 188 = 179 + 5 + 4; spans columns 188 to 192.
    SpringFontCharacter c_00D5 = new SpringFontCharacter('Õ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(188, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00D5.Character, c_00D5);
    // Left edge 197 = 188 + 5 + 4; spans columns 197 to 201.
    SpringFontCharacter c_00D6 = new SpringFontCharacter('Ö',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(197, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00D6.Character, c_00D6);
    // Left edge 206 = 197 + 5 + 4; spans columns 206 to 209.
    SpringFontCharacter c_00D7 = new SpringFontCharacter('×',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(206, 34, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00D7.Character, c_00D7);
    // Left edge 214 = 206 + 4 + 4; width 7 gives columns 214 to 220.
    SpringFontCharacter c_00D8 = new SpringFontCharacter('Ø',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(214, 34, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00D8.Character, c_00D8);
    // Left edge 225 = 214 + 7 + 4; spans columns 225 to 229.
    SpringFontCharacter c_00D9 = new SpringFontCharacter('Ù',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(225, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00D9.Character, c_00D9);
    // Left edge 234 = 225 + 5 + 4; spans columns 234 to 238.
    SpringFontCharacter c_00DA = new SpringFontCharacter('Ú',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(234, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00DA.Character, c_00DA);
    // Left edge 243 = 234 + 5 + 4; spans columns 243 to 247.
    SpringFontCharacter c_00DB = new SpringFontCharacter('Û',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(243, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00DB.Character, c_00DB);
    // Left edge 252 = 243 + 5 + 4; spans columns 252 to 256.
    SpringFontCharacter c_00DC = new SpringFontCharacter('Ü',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(252, 34, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00DC.Character, c_00DC);
    // Left edge 261 = 252 + 5 + 4; spans columns 261 to 266.
    SpringFontCharacter c_00DD = new SpringFontCharacter('Ý',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(261, 34, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00DD.Character, c_00DD);
    // Left edge 271 = 261 + 6 + 4; spans columns 271 to 276.
    SpringFontCharacter c_00DE = new SpringFontCharacter('Þ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(271, 34, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00DE.Character, c_00DE);
    // Left edge 281 = 271 + 6 + 4; ß closes the row at column 286.
    SpringFontCharacter c_00DF = new SpringFontCharacter('ß',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(281, 34, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00DF.Character, c_00DF);
    // The fourth row is at y 49 = 34 + 15 and holds à through ÿ. x restarts at 4, so à spans
    // columns 4 to 8, like À one row up.
    SpringFontCharacter c_00E0 = new SpringFontCharacter('à',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00E0.Character, c_00E0);
    // Left edge 13 = 4 + 5 + 4; spans columns 13 to 17, the same columns as Á above it.
    SpringFontCharacter c_00E1 = new SpringFontCharacter('á',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(13, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00E1.Character, c_00E1);
    // Left edge 22 = 13 + 5 + 4; spans columns 22 to 26.
    SpringFontCharacter c_00E2 = new SpringFontCharacter('â',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(22, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00E2.Character, c_00E2);
    // Left edge 31 = 22 + 5 + 4; spans columns 31 to 35.
    SpringFontCharacter c_00E3 = new SpringFontCharacter('ã',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(31, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00E3.Character, c_00E3);
    // Left edge 40 = 31 + 5 + 4; spans columns 40 to 44.
    SpringFontCharacter c_00E4 = new SpringFontCharacter('ä',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(40, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00E4.Character, c_00E4);
    // Left edge 49 = 40 + 5 + 4; spans columns 49 to 53.
    SpringFontCharacter c_00E5 = new SpringFontCharacter('å',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(49, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00E5.Character, c_00E5);
    // Left edge 58 = 49 + 5 + 4; width 8, one more than Æ above, spans columns 58 to 65, so the
    // cells after it no longer line up with the row above.
    SpringFontCharacter c_00E6 = new SpringFontCharacter('æ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(58, 49, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00E6.Character, c_00E6);
    // Left edge 70 = 58 + 8 + 4; spans columns 70 to 74.
    SpringFontCharacter c_00E7 = new SpringFontCharacter('ç',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(70, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00E7.Character, c_00E7);
    // Left edge 79 = 70 + 5 + 4; spans columns 79 to 83.
    SpringFontCharacter c_00E8 = new SpringFontCharacter('è',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(79, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00E8.Character, c_00E8);
    // Left edge 88 = 79 + 5 + 4; spans columns 88 to 92.
    SpringFontCharacter c_00E9 = new SpringFontCharacter('é',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(88, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00E9.Character, c_00E9);
    // Left edge 97 = 88 + 5 + 4; spans columns 97 to 101.
    SpringFontCharacter c_00EA = new SpringFontCharacter('ê',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(97, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00EA.Character, c_00EA);
    // Left edge 106 = 97 + 5 + 4; spans columns 106 to 110.
    SpringFontCharacter c_00EB = new SpringFontCharacter('ë',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(106, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00EB.Character, c_00EB);
    // Left edge 115 = 106 + 5 + 4; spans columns 115 to 117.
    SpringFontCharacter c_00EC = new SpringFontCharacter('ì',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(115, 49, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00EC.Character, c_00EC);
    // Left edge 122 = 115 + 3 + 4; spans columns 122 to 125.
    SpringFontCharacter c_00ED = new SpringFontCharacter('í',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(122, 49, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00ED.Character, c_00ED);
    // Left edge 130 = 122 + 4 + 4; spans columns 130 to 133.
    SpringFontCharacter c_00EE = new SpringFontCharacter('î',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(130, 49, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00EE.Character, c_00EE);
    // Left edge 138 = 130 + 4 + 4; spans columns 138 to 141.
    SpringFontCharacter c_00EF = new SpringFontCharacter('ï',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(138, 49, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00EF.Character, c_00EF);
    // Left edge 146 = 138 + 4 + 4; width 6 gives columns 146 to 151.
    SpringFontCharacter c_00F0 = new SpringFontCharacter('ð',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(146, 49, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00F0.Character, c_00F0);
    // Left edge 156 = 146 + 6 + 4; spans columns 156 to 160.
    SpringFontCharacter c_00F1 = new SpringFontCharacter('ñ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(156, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00F1.Character, c_00F1);
    // Left edge 165 = 156 + 5 + 4; spans columns 165 to 169.
    SpringFontCharacter c_00F2 = new SpringFontCharacter('ò',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(165, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00F2.Character, c_00F2);
    // Left edge 174 = 165 + 5 + 4; spans columns 174 to 178.
    SpringFontCharacter c_00F3 = new SpringFontCharacter('ó',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(174, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00F3.Character, c_00F3);
    // Left edge 183 = 174 + 5 + 4; spans columns 183 to 187.
    SpringFontCharacter c_00F4 = new SpringFontCharacter('ô',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(183, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00F4.Character, c_00F4);
    // Left edge 192 = 183 + 5 + 4; spans columns 192 to 196.
    SpringFontCharacter c_00F5 = new SpringFontCharacter('õ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(192, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00F5.Character, c_00F5);
    // Left edge 201 = 192 + 5 + 4; spans columns 201 to 205.
    SpringFontCharacter c_00F6 = new SpringFontCharacter('ö',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(201, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00F6.Character, c_00F6);
    // Left edge 210 = 201 + 5 + 4; width 6 gives columns 210 to 215.
    SpringFontCharacter c_00F7 = new SpringFontCharacter('÷',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(210, 49, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00F7.Character, c_00F7);
    // Left edge 220 = 210 + 6 + 4; width 7 gives columns 220 to 226.
    SpringFontCharacter c_00F8 = new SpringFontCharacter('ø',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(220, 49, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00F8.Character, c_00F8);
    // Left edge 231 = 220 + 7 + 4; spans columns 231 to 235.
    SpringFontCharacter c_00F9 = new SpringFontCharacter('ù',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(231, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00F9.Character, c_00F9);
    // Left edge 240 = 231 + 5 + 4; spans columns 240 to 244.
    SpringFontCharacter c_00FA = new SpringFontCharacter('ú',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(240, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00FA.Character, c_00FA);
    // Left edge 249 = 240 + 5 + 4; spans columns 249 to 253.
    SpringFontCharacter c_00FB = new SpringFontCharacter('û',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(249, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00FB.Character, c_00FB);
    // Left edge 258 = 249 + 5 + 4; spans columns 258 to 262.
    SpringFontCharacter c_00FC = new SpringFontCharacter('ü',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(258, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00FC.Character, c_00FC);
    // Left edge 267 = 258 + 5 + 4; spans columns 267 to 271.
    SpringFontCharacter c_00FD = new SpringFontCharacter('ý',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(267, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00FD.Character, c_00FD);
    // Left edge 276 = 267 + 5 + 4; spans columns 276 to 280.
    SpringFontCharacter c_00FE = new SpringFontCharacter('þ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(276, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_00FE.Character, c_00FE);
    // Left edge 285 = 276 + 5 + 4; ÿ ends the row at column 289.
    SpringFontCharacter c_00FF = new SpringFontCharacter('ÿ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(285, 49, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    // After this Add the method has stored 122 glyphs: 32 in the top row, 26 in the second and 32
    // in each of the next two.
    FontDictionary.Add(c_00FF.Character, c_00FF);
    // The fifth row, at y 64 = 49 + 15, starts the block U+0100 to U+011F. For every row up to Ǫ,
    // the row's y is 4 + 15 × ((code − 0x80) / 32) with integer division. For example, (0x100 −
    // 0x80) / 32 = 4, and 4 + 60 = 64.
    SpringFontCharacter c_0100 = new SpringFontCharacter('Ā',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0100.Character, c_0100);
    // Left edge 13 = 4 + 5 + 4; spans columns 13 to 17.
    SpringFontCharacter c_0101 = new SpringFontCharacter('ā',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(13, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0101.Character, c_0101);
    // Left edge 22 = 13 + 5 + 4; spans columns 22 to 26.
    SpringFontCharacter c_0102 = new SpringFontCharacter('Ă',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(22, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0102.Character, c_0102);
    // Left edge 31 = 22 + 5 + 4; spans columns 31 to 35.
    SpringFontCharacter c_0103 = new SpringFontCharacter('ă',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(31, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0103.Character, c_0103);
    // Left edge 40 = 31 + 5 + 4; spans columns 40 to 44.
    SpringFontCharacter c_0104 = new SpringFontCharacter('Ą',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(40, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0104.Character, c_0104);
    // Left edge 49 = 40 + 5 + 4; spans columns 49 to 53.
    SpringFontCharacter c_0105 = new SpringFontCharacter('ą',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(49, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0105.Character, c_0105);
    // Left edge 58 = 49 + 5 + 4; spans columns 58 to 61.
    SpringFontCharacter c_0106 = new SpringFontCharacter('Ć',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(58, 64, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0106.Character, c_0106);
    // Left edge 66 = 58 + 4 + 4; spans columns 66 to 69.
    SpringFontCharacter c_0107 = new SpringFontCharacter('ć',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(66, 64, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0107.Character, c_0107);
    // Left edge 74 = 66 + 4 + 4; spans columns 74 to 77.
    SpringFontCharacter c_0108 = new SpringFontCharacter('Ĉ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(74, 64, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0108.Character, c_0108);
    // Left edge 82 = 74 + 4 + 4; spans columns 82 to 85.
    SpringFontCharacter c_0109 = new SpringFontCharacter('ĉ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(82, 64, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0109.Character, c_0109);
    // Left edge 90 = 82 + 4 + 4; spans columns 90 to 93.
    SpringFontCharacter c_010A = new SpringFontCharacter('Ċ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(90, 64, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_010A.Character, c_010A);
    // Left edge 98 = 90 + 4 + 4; spans columns 98 to 101.
    SpringFontCharacter c_010B = new SpringFontCharacter('ċ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(98, 64, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_010B.Character, c_010B);
    // Left edge 106 = 98 + 4 + 4; spans columns 106 to 109.
    SpringFontCharacter c_010C = new SpringFontCharacter('Č',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(106, 64, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_010C.Character, c_010C);
    // Left edge 114 = 106 + 4 + 4; spans columns 114 to 117.
    SpringFontCharacter c_010D = new SpringFontCharacter('č',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(114, 64, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_010D.Character, c_010D);
    // Left edge 122 = 114 + 4 + 4; spans columns 122 to 126.
    SpringFontCharacter c_010E = new SpringFontCharacter('Ď',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(122, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_010E.Character, c_010E);
    // Left edge 131 = 122 + 5 + 4; width 7 gives columns 131 to 137.
    SpringFontCharacter c_010F = new SpringFontCharacter('ď',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(131, 64, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_010F.Character, c_010F);
    // Left edge 142 = 131 + 7 + 4; spans columns 142 to 147.
    SpringFontCharacter c_0110 = new SpringFontCharacter('Đ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(142, 64, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0110.Character, c_0110);
    // Left edge 152 = 142 + 6 + 4; spans columns 152 to 157.
    SpringFontCharacter c_0111 = new SpringFontCharacter('đ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(152, 64, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0111.Character, c_0111);
    // Left edge 162 = 152 + 6 + 4; spans columns 162 to 165.
    SpringFontCharacter c_0112 = new SpringFontCharacter('Ē',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(162, 64, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0112.Character, c_0112);
    // Left edge 170 = 162 + 4 + 4; spans columns 170 to 174.
    SpringFontCharacter c_0113 = new SpringFontCharacter('ē',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(170, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0113.Character, c_0113);
    // Left edge 179 = 170 + 5 + 4; spans columns 179 to 183.
    SpringFontCharacter c_0114 = new SpringFontCharacter('Ĕ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(179, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0114.Character, c_0114);
    // Left edge 188 = 179 + 5 + 4; spans columns 188 to 192.
    SpringFontCharacter c_0115 = new SpringFontCharacter('ĕ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(188, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0115.Character, c_0115);
    // Left edge 197 = 188 + 5 + 4; spans columns 197 to 200.
    SpringFontCharacter c_0116 = new SpringFontCharacter('Ė',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(197, 64, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0116.Character, c_0116);
    // Left edge 205 = 197 + 4 + 4; spans columns 205 to 209.
    SpringFontCharacter c_0117 = new SpringFontCharacter('ė',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(205, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0117.Character, c_0117);
    // Left edge 214 = 205 + 5 + 4; spans columns 214 to 218.
    SpringFontCharacter c_0118 = new SpringFontCharacter('Ę',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(214, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0118.Character, c_0118);
    // Left edge 223 = 214 + 5 + 4; spans columns 223 to 227.
    SpringFontCharacter c_0119 = new SpringFontCharacter('ę',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(223, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0119.Character, c_0119);
    // Left edge 232 = 223 + 5 + 4; spans columns 232 to 235.
    SpringFontCharacter c_011A = new SpringFontCharacter('Ě',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(232, 64, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_011A.Character, c_011A);
    // ě is placed at 239, three columns past Ě's right edge at 235 rather than four. Its cell is
    // columns 239 to 243, and the running sum continues from 239.
    SpringFontCharacter c_011B = new SpringFontCharacter('ě',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(239, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_011B.Character, c_011B);
    // Left edge 248 = 239 + 5 + 4; spans columns 248 to 252.
    SpringFontCharacter c_011C = new SpringFontCharacter('Ĝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(248, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_011C.Character, c_011C);
    // Left edge 257 = 248 + 5 + 4; spans columns 257 to 261.
    SpringFontCharacter c_011D = new SpringFontCharacter('ĝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(257, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_011D.Character, c_011D);
    // Left edge 266 = 257 + 5 + 4; spans columns 266 to 270.
    SpringFontCharacter c_011E = new SpringFontCharacter('Ğ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(266, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_011E.Character, c_011E);
    // Left edge 275 = 266 + 5 + 4; ğ ends the row at column 279.
    SpringFontCharacter c_011F = new SpringFontCharacter('ğ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(275, 64, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_011F.Character, c_011F);
    // For the sixth row, (0x120 − 0x80) / 32 = 5, so y = 4 + 75 = 79; Ġ spans columns 4 to 8.
    SpringFontCharacter c_0120 = new SpringFontCharacter('Ġ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 79, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0120.Character, c_0120);
    // Left edge 13 = 4 + 5 + 4; spans columns 13 to 17.
    SpringFontCharacter c_0121 = new SpringFontCharacter('ġ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(13, 79, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0121.Character, c_0121);
    // Left edge 22 = 13 + 5 + 4; spans columns 22 to 26.
    SpringFontCharacter c_0122 = new SpringFontCharacter('Ģ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(22, 79, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0122.Character, c_0122);
    // Left edge 31 = 22 + 5 + 4; spans columns 31 to 35.
    SpringFontCharacter c_0123 = new SpringFontCharacter('ģ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(31, 79, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0123.Character, c_0123);
    // Left edge 40 = 31 + 5 + 4; spans columns 40 to 44.
    SpringFontCharacter c_0124 = new SpringFontCharacter('Ĥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(40, 79, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0124.Character, c_0124);
    // Left edge 49 = 40 + 5 + 4; spans columns 49 to 53.
    SpringFontCharacter c_0125 = new SpringFontCharacter('ĥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(49, 79, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0125.Character, c_0125);
    // Left edge 58 = 49 + 5 + 4; width 7 gives columns 58 to 64.
    SpringFontCharacter c_0126 = new SpringFontCharacter('Ħ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(58, 79, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0126.Character, c_0126);
    // Left edge 69 = 58 + 7 + 4; spans columns 69 to 74.
    SpringFontCharacter c_0127 = new SpringFontCharacter('ħ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(69, 79, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0127.Character, c_0127);
    // Left edge 79 = 69 + 6 + 4; spans columns 79 to 83.
    SpringFontCharacter c_0128 = new SpringFontCharacter('Ĩ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(79, 79, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0128.Character, c_0128);
    // Left edge 88 = 79 + 5 + 4; spans columns 88 to 92.
    SpringFontCharacter c_0129 = new SpringFontCharacter('ĩ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(88, 79, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0129.Character, c_0129);
    // Left edge 97 = 88 + 5 + 4; spans columns 97 to 100.
    SpringFontCharacter c_012A = new SpringFontCharacter('Ī',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(97, 79, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_012A.Character, c_012A);
    // Left edge 105 = 97 + 4 + 4; spans columns 105 to 108.
    SpringFontCharacter c_012B = new SpringFontCharacter('ī',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(105, 79, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_012B.Character, c_012B);
    // Left edge 113 = 105 + 4 + 4; spans columns 113 to 117.
    SpringFontCharacter c_012C = new SpringFontCharacter('Ĭ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(113, 79, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_012C.Character, c_012C);
    // Left edge 122 = 113 + 5 + 4; spans columns 122 to 126.
    SpringFontCharacter c_012D = new SpringFontCharacter('ĭ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(122, 79, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_012D.Character, c_012D);
    // Left edge 131 = 122 + 5 + 4; spans columns 131 to 133.
    SpringFontCharacter c_012E = new SpringFontCharacter('Į',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(131, 79, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_012E.Character, c_012E);
    // Left edge 138 = 131 + 3 + 4; spans columns 138 to 140.
    SpringFontCharacter c_012F = new SpringFontCharacter('į',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(138, 79, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_012F.Character, c_012F);
    // Left edge 145 = 138 + 3 + 4; width 2 gives columns 145 to 146.
    SpringFontCharacter c_0130 = new SpringFontCharacter('İ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(145, 79, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0130.Character, c_0130);
    // Left edge 151 = 145 + 2 + 4; spans columns 151 to 152.
    SpringFontCharacter c_0131 = new SpringFontCharacter('ı',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(151, 79, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0131.Character, c_0131);
    // Left edge 157 = 151 + 2 + 4; width 7 gives columns 157 to 163.
    SpringFontCharacter c_0132 = new SpringFontCharacter('Ĳ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(157, 79, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0132.Character, c_0132);
    // Left edge 168 = 157 + 7 + 4; spans columns 168 to 171.
    SpringFontCharacter c_0133 = new SpringFontCharacter('ĳ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(168, 79, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0133.Character, c_0133);
    // Left edge 176 = 168 + 4 + 4; spans columns 176 to 179.
    SpringFontCharacter c_0134 = new SpringFontCharacter('Ĵ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(176, 79, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0134.Character, c_0134);
    // Left edge 184 = 176 + 4 + 4; spans columns 184 to 187.
    SpringFontCharacter c_0135 = new SpringFontCharacter('ĵ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(184, 79, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0135.Character, c_0135);
    // Left edge 192 = 184 + 4 + 4; spans columns 192 to 196.
    SpringFontCharacter c_0136 = new SpringFontCharacter('Ķ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(192, 79, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0136.Character, c_0136);
    // Left edge 201 = 192 + 5 + 4; spans columns 201 to 205.
    SpringFontCharacter c_0137 = new SpringFontCharacter('ķ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(201, 79, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0137.Character, c_0137);
    // Left edge 210 = 201 + 5 + 4; spans columns 210 to 214.
    SpringFontCharacter c_0138 = new SpringFontCharacter('ĸ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(210, 79, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0138.Character, c_0138);
    // Left edge 219 = 210 + 5 + 4; spans columns 219 to 222.
    SpringFontCharacter c_0139 = new SpringFontCharacter('Ĺ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(219, 79, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0139.Character, c_0139);
    // Left edge 227 = 219 + 4 + 4; spans columns 227 to 229.
    SpringFontCharacter c_013A = new SpringFontCharacter('ĺ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(227, 79, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_013A.Character, c_013A);
    // Left edge 234 = 227 + 3 + 4; spans columns 234 to 237.
    SpringFontCharacter c_013B = new SpringFontCharacter('Ļ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(234, 79, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_013B.Character, c_013B);
    // Left edge 242 = 234 + 4 + 4; spans columns 242 to 244.
    SpringFontCharacter c_013C = new SpringFontCharacter('ļ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(242, 79, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_013C.Character, c_013C);
    // Left edge 249 = 242 + 3 + 4; spans columns 249 to 252.
    SpringFontCharacter c_013D = new SpringFontCharacter('Ľ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(249, 79, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_013D.Character, c_013D);
    // Left edge 257 = 249 + 4 + 4; spans columns 257 to 259.
    SpringFontCharacter c_013E = new SpringFontCharacter('ľ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(257, 79, 3, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_013E.Character, c_013E);
    // Left edge 264 = 257 + 3 + 4; Ŀ ends the row at column 267.
    SpringFontCharacter c_013F = new SpringFontCharacter('Ŀ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(264, 79, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_013F.Character, c_013F);
    // The seventh row is at y 94 = 4 + 15 × 6, for the block from U+0140; ŀ spans columns 4 to 7.
    SpringFontCharacter c_0140 = new SpringFontCharacter('ŀ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 94, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0140.Character, c_0140);
    // Left edge 12 = 4 + 4 + 4; spans columns 12 to 16.
    SpringFontCharacter c_0141 = new SpringFontCharacter('Ł',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(12, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0141.Character, c_0141);
    // Left edge 21 = 12 + 5 + 4; spans columns 21 to 24.
    SpringFontCharacter c_0142 = new SpringFontCharacter('ł',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(21, 94, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0142.Character, c_0142);
    // Left edge 29 = 21 + 4 + 4; spans columns 29 to 33.
    SpringFontCharacter c_0143 = new SpringFontCharacter('Ń',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(29, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0143.Character, c_0143);
    // Left edge 38 = 29 + 5 + 4; spans columns 38 to 42.
    SpringFontCharacter c_0144 = new SpringFontCharacter('ń',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(38, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0144.Character, c_0144);
    // Left edge 47 = 38 + 5 + 4; spans columns 47 to 51.
    SpringFontCharacter c_0145 = new SpringFontCharacter('Ņ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(47, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0145.Character, c_0145);
    // Left edge 56 = 47 + 5 + 4; spans columns 56 to 60.
    SpringFontCharacter c_0146 = new SpringFontCharacter('ņ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(56, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0146.Character, c_0146);
    // Left edge 65 = 56 + 5 + 4; spans columns 65 to 69.
    SpringFontCharacter c_0147 = new SpringFontCharacter('Ň',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(65, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0147.Character, c_0147);
    // Left edge 74 = 65 + 5 + 4; spans columns 74 to 78.
    SpringFontCharacter c_0148 = new SpringFontCharacter('ň',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(74, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0148.Character, c_0148);
    // Left edge 83 = 74 + 5 + 4; width 7 gives columns 83 to 89.
    SpringFontCharacter c_0149 = new SpringFontCharacter('ŉ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(83, 94, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0149.Character, c_0149);
    // Left edge 94 = 83 + 7 + 4; spans columns 94 to 99.
    SpringFontCharacter c_014A = new SpringFontCharacter('Ŋ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(94, 94, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_014A.Character, c_014A);
    // Left edge 104 = 94 + 6 + 4; spans columns 104 to 108.
    SpringFontCharacter c_014B = new SpringFontCharacter('ŋ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(104, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_014B.Character, c_014B);
    // Left edge 113 = 104 + 5 + 4; spans columns 113 to 117.
    SpringFontCharacter c_014C = new SpringFontCharacter('Ō',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(113, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_014C.Character, c_014C);
    // Left edge 122 = 113 + 5 + 4; spans columns 122 to 126.
    SpringFontCharacter c_014D = new SpringFontCharacter('ō',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(122, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_014D.Character, c_014D);
    // Left edge 131 = 122 + 5 + 4; spans columns 131 to 135.
    SpringFontCharacter c_014E = new SpringFontCharacter('Ŏ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(131, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_014E.Character, c_014E);
    // Left edge 140 = 131 + 5 + 4; spans columns 140 to 144.
    SpringFontCharacter c_014F = new SpringFontCharacter('ŏ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(140, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_014F.Character, c_014F);
    // Left edge 149 = 140 + 5 + 4; spans columns 149 to 153.
    SpringFontCharacter c_0150 = new SpringFontCharacter('Ő',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(149, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0150.Character, c_0150);
    // Left edge 158 = 149 + 5 + 4; spans columns 158 to 162.
    SpringFontCharacter c_0151 = new SpringFontCharacter('ő',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(158, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0151.Character, c_0151);
    // Left edge 167 = 158 + 5 + 4; width 8 gives columns 167 to 174.
    SpringFontCharacter c_0152 = new SpringFontCharacter('Œ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(167, 94, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0152.Character, c_0152);
    // Left edge 179 = 167 + 8 + 4; spans columns 179 to 186.
    SpringFontCharacter c_0153 = new SpringFontCharacter('œ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(179, 94, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0153.Character, c_0153);
    // Left edge 191 = 179 + 8 + 4; spans columns 191 to 195.
    SpringFontCharacter c_0154 = new SpringFontCharacter('Ŕ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(191, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0154.Character, c_0154);
    // Left edge 200 = 191 + 5 + 4; spans columns 200 to 203.
    SpringFontCharacter c_0155 = new SpringFontCharacter('ŕ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(200, 94, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0155.Character, c_0155);
    // Left edge 208 = 200 + 4 + 4; spans columns 208 to 212.
    SpringFontCharacter c_0156 = new SpringFontCharacter('Ŗ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(208, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0156.Character, c_0156);
    // Left edge 217 = 208 + 5 + 4; spans columns 217 to 220.
    SpringFontCharacter c_0157 = new SpringFontCharacter('ŗ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(217, 94, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0157.Character, c_0157);
    // Left edge 225 = 217 + 4 + 4; spans columns 225 to 229.
    SpringFontCharacter c_0158 = new SpringFontCharacter('Ř',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(225, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0158.Character, c_0158);
    // Left edge 234 = 225 + 5 + 4; spans columns 234 to 237.
    SpringFontCharacter c_0159 = new SpringFontCharacter('ř',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(234, 94, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0159.Character, c_0159);
    // Left edge 242 = 234 + 4 + 4; spans columns 242 to 246.
    SpringFontCharacter c_015A = new SpringFontCharacter('Ś',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(242, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_015A.Character, c_015A);
    // Left edge 251 = 242 + 5 + 4; spans columns 251 to 255.
    SpringFontCharacter c_015B = new SpringFontCharacter('ś',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(251, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_015B.Character, c_015B);
    // Left edge 260 = 251 + 5 + 4; spans columns 260 to 264.
    SpringFontCharacter c_015C = new SpringFontCharacter('Ŝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(260, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_015C.Character, c_015C);
    // Left edge 269 = 260 + 5 + 4; spans columns 269 to 273.
    SpringFontCharacter c_015D = new SpringFontCharacter('ŝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(269, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_015D.Character, c_015D);
    // Left edge 278 = 269 + 5 + 4; spans columns 278 to 282.
    SpringFontCharacter c_015E = new SpringFontCharacter('Ş',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(278, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_015E.Character, c_015E);
    // Left edge 287 = 278 + 5 + 4; ş ends the row at column 291.
    SpringFontCharacter c_015F = new SpringFontCharacter('ş',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(287, 94, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_015F.Character, c_015F);
    // The eighth row is at y 109 = 94 + 15, for the block from U+0160; Š spans columns 4 to 8.
    SpringFontCharacter c_0160 = new SpringFontCharacter('Š',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0160.Character, c_0160);
    // Left edge 13 = 4 + 5 + 4; spans columns 13 to 17.
    SpringFontCharacter c_0161 = new SpringFontCharacter('š',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(13, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0161.Character, c_0161);
    // Left edge 22 = 13 + 5 + 4; spans columns 22 to 25.
    SpringFontCharacter c_0162 = new SpringFontCharacter('Ţ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(22, 109, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0162.Character, c_0162);
    // Left edge 30 = 22 + 4 + 4; spans columns 30 to 34.
    SpringFontCharacter c_0163 = new SpringFontCharacter('ţ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(30, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0163.Character, c_0163);
    // Left edge 39 = 30 + 5 + 4; spans columns 39 to 42.
    SpringFontCharacter c_0164 = new SpringFontCharacter('Ť',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(39, 109, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0164.Character, c_0164);
    // Left edge 47 = 39 + 4 + 4; spans columns 47 to 51.
    SpringFontCharacter c_0165 = new SpringFontCharacter('ť',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(47, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0165.Character, c_0165);
    // Left edge 56 = 47 + 5 + 4; spans columns 56 to 59.
    SpringFontCharacter c_0166 = new SpringFontCharacter('Ŧ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(56, 109, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0166.Character, c_0166);
    // Left edge 64 = 56 + 4 + 4; spans columns 64 to 68.
    SpringFontCharacter c_0167 = new SpringFontCharacter('ŧ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(64, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0167.Character, c_0167);
    // Left edge 73 = 64 + 5 + 4; spans columns 73 to 77.
    SpringFontCharacter c_0168 = new SpringFontCharacter('Ũ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(73, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0168.Character, c_0168);
    // Left edge 82 = 73 + 5 + 4; spans columns 82 to 86.
    SpringFontCharacter c_0169 = new SpringFontCharacter('ũ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(82, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0169.Character, c_0169);
    // Left edge 91 = 82 + 5 + 4; spans columns 91 to 95.
    SpringFontCharacter c_016A = new SpringFontCharacter('Ū',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(91, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_016A.Character, c_016A);
    // Left edge 100 = 91 + 5 + 4; spans columns 100 to 104.
    SpringFontCharacter c_016B = new SpringFontCharacter('ū',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(100, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_016B.Character, c_016B);
    // Left edge 109 = 100 + 5 + 4; spans columns 109 to 113.
    SpringFontCharacter c_016C = new SpringFontCharacter('Ŭ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(109, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_016C.Character, c_016C);
    // Left edge 118 = 109 + 5 + 4; spans columns 118 to 122.
    SpringFontCharacter c_016D = new SpringFontCharacter('ŭ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(118, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_016D.Character, c_016D);
    // Left edge 127 = 118 + 5 + 4; spans columns 127 to 131.
    SpringFontCharacter c_016E = new SpringFontCharacter('Ů',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(127, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_016E.Character, c_016E);
    // Left edge 136 = 127 + 5 + 4; spans columns 136 to 140.
    SpringFontCharacter c_016F = new SpringFontCharacter('ů',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(136, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_016F.Character, c_016F);
    // Left edge 145 = 136 + 5 + 4; spans columns 145 to 149.
    SpringFontCharacter c_0170 = new SpringFontCharacter('Ű',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(145, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0170.Character, c_0170);
    // Left edge 154 = 145 + 5 + 4; spans columns 154 to 158.
    SpringFontCharacter c_0171 = new SpringFontCharacter('ű',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(154, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0171.Character, c_0171);
    // Left edge 163 = 154 + 5 + 4; spans columns 163 to 167.
    SpringFontCharacter c_0172 = new SpringFontCharacter('Ų',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(163, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0172.Character, c_0172);
    // Left edge 172 = 163 + 5 + 4; spans columns 172 to 176.
    SpringFontCharacter c_0173 = new SpringFontCharacter('ų',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(172, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0173.Character, c_0173);
    // Left edge 181 = 172 + 5 + 4; width 6 gives columns 181 to 186.
    SpringFontCharacter c_0174 = new SpringFontCharacter('Ŵ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(181, 109, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0174.Character, c_0174);
    // Left edge 191 = 181 + 6 + 4; spans columns 191 to 196.
    SpringFontCharacter c_0175 = new SpringFontCharacter('ŵ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(191, 109, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0175.Character, c_0175);
    // Left edge 201 = 191 + 6 + 4; width 7 gives columns 201 to 207.
    SpringFontCharacter c_0176 = new SpringFontCharacter('Ŷ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(201, 109, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0176.Character, c_0176);
    // Left edge 212 = 201 + 7 + 4; spans columns 212 to 216.
    SpringFontCharacter c_0177 = new SpringFontCharacter('ŷ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(212, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0177.Character, c_0177);
    // Left edge 221 = 212 + 5 + 4; spans columns 221 to 226.
    SpringFontCharacter c_0178 = new SpringFontCharacter('Ÿ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(221, 109, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0178.Character, c_0178);
    // Left edge 231 = 221 + 6 + 4; spans columns 231 to 235.
    SpringFontCharacter c_0179 = new SpringFontCharacter('Ź',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(231, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0179.Character, c_0179);
    // Left edge 240 = 231 + 5 + 4; spans columns 240 to 244.
    SpringFontCharacter c_017A = new SpringFontCharacter('ź',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(240, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_017A.Character, c_017A);
    // Left edge 249 = 240 + 5 + 4; spans columns 249 to 253.
    SpringFontCharacter c_017B = new SpringFontCharacter('Ż',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(249, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_017B.Character, c_017B);
    // Left edge 258 = 249 + 5 + 4; spans columns 258 to 262.
    SpringFontCharacter c_017C = new SpringFontCharacter('ż',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(258, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_017C.Character, c_017C);
    // Left edge 267 = 258 + 5 + 4; spans columns 267 to 271.
    SpringFontCharacter c_017D = new SpringFontCharacter('Ž',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(267, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_017D.Character, c_017D);
    // Left edge 276 = 267 + 5 + 4; spans columns 276 to 280.
    SpringFontCharacter c_017E = new SpringFontCharacter('ž',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(276, 109, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_017E.Character, c_017E);
    // Left edge 285 = 276 + 5 + 4; ſ ends the row at column 288.
    SpringFontCharacter c_017F = new SpringFontCharacter('ſ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(285, 109, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_017F.Character, c_017F);
    // The ninth row is at y 124 = 4 + 15 × 8, for the block from U+0180; ƀ spans columns 4 to 9.
    SpringFontCharacter c_0180 = new SpringFontCharacter('ƀ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 124, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0180.Character, c_0180);
    // Left edge 14 = 4 + 6 + 4; width 7 gives columns 14 to 20.
    SpringFontCharacter c_0181 = new SpringFontCharacter('Ɓ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(14, 124, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0181.Character, c_0181);
    // Left edge 25 = 14 + 7 + 4; spans columns 25 to 30.
    SpringFontCharacter c_0182 = new SpringFontCharacter('Ƃ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(25, 124, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0182.Character, c_0182);
    // Left edge 35 = 25 + 6 + 4; spans columns 35 to 39.
    SpringFontCharacter c_0183 = new SpringFontCharacter('ƃ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(35, 124, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0183.Character, c_0183);
    // Left edge 44 = 35 + 5 + 4; spans columns 44 to 50.
    SpringFontCharacter c_0184 = new SpringFontCharacter('Ƅ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(44, 124, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0184.Character, c_0184);
    // Left edge 55 = 44 + 7 + 4; spans columns 55 to 60.
    SpringFontCharacter c_0185 = new SpringFontCharacter('ƅ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(55, 124, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0185.Character, c_0185);
    // Left edge 65 = 55 + 6 + 4; spans columns 65 to 68.
    SpringFontCharacter c_0186 = new SpringFontCharacter('Ɔ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(65, 124, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0186.Character, c_0186);
    // Left edge 73 = 65 + 4 + 4; spans columns 73 to 78.
    SpringFontCharacter c_0187 = new SpringFontCharacter('Ƈ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(73, 124, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0187.Character, c_0187);
    // Left edge 83 = 73 + 6 + 4; spans columns 83 to 87.
    SpringFontCharacter c_0188 = new SpringFontCharacter('ƈ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(83, 124, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0188.Character, c_0188);
    // Left edge 92 = 83 + 5 + 4; spans columns 92 to 97.
    SpringFontCharacter c_0189 = new SpringFontCharacter('Ɖ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(92, 124, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0189.Character, c_0189);
    // Left edge 102 = 92 + 6 + 4; spans columns 102 to 108.
    SpringFontCharacter c_018A = new SpringFontCharacter('Ɗ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(102, 124, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_018A.Character, c_018A);
    // Left edge 113 = 102 + 7 + 4; spans columns 113 to 118.
    SpringFontCharacter c_018B = new SpringFontCharacter('Ƌ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(113, 124, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_018B.Character, c_018B);
    // Left edge 123 = 113 + 6 + 4; spans columns 123 to 127.
    SpringFontCharacter c_018C = new SpringFontCharacter('ƌ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(123, 124, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_018C.Character, c_018C);
    // Left edge 132 = 123 + 5 + 4; spans columns 132 to 137.
    SpringFontCharacter c_018D = new SpringFontCharacter('ƍ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(132, 124, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_018D.Character, c_018D);
    // Left edge 142 = 132 + 6 + 4; spans columns 142 to 145.
    SpringFontCharacter c_018E = new SpringFontCharacter('Ǝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(142, 124, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_018E.Character, c_018E);
    // Left edge 150 = 142 + 4 + 4; spans columns 150 to 155.
    SpringFontCharacter c_018F = new SpringFontCharacter('Ə',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(150, 124, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_018F.Character, c_018F);
    // Left edge 160 = 150 + 6 + 4; spans columns 160 to 164.
    SpringFontCharacter c_0190 = new SpringFontCharacter('Ɛ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(160, 124, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0190.Character, c_0190);
    // Left edge 169 = 160 + 5 + 4; spans columns 169 to 173.
    SpringFontCharacter c_0191 = new SpringFontCharacter('Ƒ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(169, 124, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0191.Character, c_0191);
    // Left edge 178 = 169 + 5 + 4; spans columns 178 to 182.
    SpringFontCharacter c_0192 = new SpringFontCharacter('ƒ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(178, 124, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0192.Character, c_0192);
    // Left edge 187 = 178 + 5 + 4; spans columns 187 to 191.
    SpringFontCharacter c_0193 = new SpringFontCharacter('Ɠ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(187, 124, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0193.Character, c_0193);
    // Left edge 196 = 187 + 5 + 4; spans columns 196 to 201.
    SpringFontCharacter c_0194 = new SpringFontCharacter('Ɣ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(196, 124, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0194.Character, c_0194);
    // Left edge 206 = 196 + 6 + 4; spans columns 206 to 212.
    SpringFontCharacter c_0195 = new SpringFontCharacter('ƕ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(206, 124, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0195.Character, c_0195);
    // Left edge 217 = 206 + 7 + 4; width 2 gives columns 217 to 218.
    SpringFontCharacter c_0196 = new SpringFontCharacter('Ɩ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(217, 124, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0196.Character, c_0196);
    // Left edge 223 = 217 + 2 + 4; spans columns 223 to 226.
    SpringFontCharacter c_0197 = new SpringFontCharacter('Ɨ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(223, 124, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0197.Character, c_0197);
    // Left edge 231 = 223 + 4 + 4; spans columns 231 to 235.
    SpringFontCharacter c_0198 = new SpringFontCharacter('Ƙ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(231, 124, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0198.Character, c_0198);
    // Left edge 240 = 231 + 5 + 4; spans columns 240 to 244.
    SpringFontCharacter c_0199 = new SpringFontCharacter('ƙ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(240, 124, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0199.Character, c_0199);
    // Left edge 249 = 240 + 5 + 4; spans columns 249 to 252.
    SpringFontCharacter c_019A = new SpringFontCharacter('ƚ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(249, 124, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_019A.Character, c_019A);
    // Left edge 257 = 249 + 4 + 4; spans columns 257 to 262.
    SpringFontCharacter c_019B = new SpringFontCharacter('ƛ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(257, 124, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_019B.Character, c_019B);
    // Left edge 267 = 257 + 6 + 4; spans columns 267 to 272.
    SpringFontCharacter c_019C = new SpringFontCharacter('Ɯ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(267, 124, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_019C.Character, c_019C);
    // Left edge 277 = 267 + 6 + 4; spans columns 277 to 282.
    SpringFontCharacter c_019D = new SpringFontCharacter('Ɲ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(277, 124, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_019D.Character, c_019D);
    // Left edge 287 = 277 + 6 + 4; spans columns 287 to 291.
    SpringFontCharacter c_019E = new SpringFontCharacter('ƞ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(287, 124, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_019E.Character, c_019E);
    // Left edge 296 = 287 + 5 + 4; Ɵ ends the row at column 301, further right than earlier rows
    // because more of its cells are 6 or 7 wide.
    SpringFontCharacter c_019F = new SpringFontCharacter('Ɵ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(296, 124, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_019F.Character, c_019F);
    // The tenth row is at y 139 = 124 + 15, for the block from U+01A0; Ơ spans columns 4 to 9.
    SpringFontCharacter c_01A0 = new SpringFontCharacter('Ơ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 139, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01A0.Character, c_01A0);
    // Left edge 14 = 4 + 6 + 4; spans columns 14 to 19.
    SpringFontCharacter c_01A1 = new SpringFontCharacter('ơ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(14, 139, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01A1.Character, c_01A1);
    // Left edge 24 = 14 + 6 + 4; spans columns 24 to 30.
    SpringFontCharacter c_01A2 = new SpringFontCharacter('Ƣ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(24, 139, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01A2.Character, c_01A2);
    // Left edge 35 = 24 + 7 + 4; spans columns 35 to 40.
    SpringFontCharacter c_01A3 = new SpringFontCharacter('ƣ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(35, 139, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01A3.Character, c_01A3);
    // Left edge 45 = 35 + 6 + 4; spans columns 45 to 51.
    SpringFontCharacter c_01A4 = new SpringFontCharacter('Ƥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(45, 139, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01A4.Character, c_01A4);
    // Left edge 56 = 45 + 7 + 4; spans columns 56 to 61.
    SpringFontCharacter c_01A5 = new SpringFontCharacter('ƥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(56, 139, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01A5.Character, c_01A5);
    // Left edge 66 = 56 + 6 + 4; spans columns 66 to 71.
    SpringFontCharacter c_01A6 = new SpringFontCharacter('Ʀ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(66, 139, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01A6.Character, c_01A6);
    // Left edge 76 = 66 + 6 + 4; spans columns 76 to 80.
    SpringFontCharacter c_01A7 = new SpringFontCharacter('Ƨ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(76, 139, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01A7.Character, c_01A7);
    // Left edge 85 = 76 + 5 + 4; spans columns 85 to 89.
    SpringFontCharacter c_01A8 = new SpringFontCharacter('ƨ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(85, 139, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01A8.Character, c_01A8);
    // Left edge 94 = 85 + 5 + 4; spans columns 94 to 98.
    SpringFontCharacter c_01A9 = new SpringFontCharacter('Ʃ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(94, 139, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01A9.Character, c_01A9);
    // Left edge 103 = 94 + 5 + 4; spans columns 103 to 107.
    SpringFontCharacter c_01AA = new SpringFontCharacter('ƪ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(103, 139, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01AA.Character, c_01AA);
    // Left edge 112 = 103 + 5 + 4; spans columns 112 to 116.
    SpringFontCharacter c_01AB = new SpringFontCharacter('ƫ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(112, 139, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01AB.Character, c_01AB);
    // Left edge 121 = 112 + 5 + 4; spans columns 121 to 125.
    SpringFontCharacter c_01AC = new SpringFontCharacter('Ƭ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(121, 139, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01AC.Character, c_01AC);
    // Left edge 130 = 121 + 5 + 4; spans columns 130 to 133.
    SpringFontCharacter c_01AD = new SpringFontCharacter('ƭ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(130, 139, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01AD.Character, c_01AD);
    // Left edge 138 = 130 + 4 + 4; spans columns 138 to 141.
    SpringFontCharacter c_01AE = new SpringFontCharacter('Ʈ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(138, 139, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01AE.Character, c_01AE);
    // Left edge 146 = 138 + 4 + 4; width 7 gives columns 146 to 152.
    SpringFontCharacter c_01AF = new SpringFontCharacter('Ư',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(146, 139, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01AF.Character, c_01AF);
    // Left edge 157 = 146 + 7 + 4; spans columns 157 to 163.
    SpringFontCharacter c_01B0 = new SpringFontCharacter('ư',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(157, 139, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01B0.Character, c_01B0);
    // Left edge 168 = 157 + 7 + 4; width 8 gives columns 168 to 175.
    SpringFontCharacter c_01B1 = new SpringFontCharacter('Ʊ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(168, 139, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01B1.Character, c_01B1);
    // Left edge 180 = 168 + 8 + 4; spans columns 180 to 185.
    SpringFontCharacter c_01B2 = new SpringFontCharacter('Ʋ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(180, 139, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01B2.Character, c_01B2);
    // Left edge 190 = 180 + 6 + 4; spans columns 190 to 195.
    SpringFontCharacter c_01B3 = new SpringFontCharacter('Ƴ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(190, 139, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01B3.Character, c_01B3);
    // Left edge 200 = 190 + 6 + 4; spans columns 200 to 204.
    SpringFontCharacter c_01B4 = new SpringFontCharacter('ƴ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(200, 139, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01B4.Character, c_01B4);
    // Left edge 209 = 200 + 5 + 4; spans columns 209 to 215.
    SpringFontCharacter c_01B5 = new SpringFontCharacter('Ƶ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(209, 139, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01B5.Character, c_01B5);
    // Left edge 220 = 209 + 7 + 4; spans columns 220 to 226.
    SpringFontCharacter c_01B6 = new SpringFontCharacter('ƶ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(220, 139, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01B6.Character, c_01B6);
    // Left edge 231 = 220 + 7 + 4; spans columns 231 to 236.
    SpringFontCharacter c_01B7 = new SpringFontCharacter('Ʒ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(231, 139, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01B7.Character, c_01B7);
    // Left edge 241 = 231 + 6 + 4; spans columns 241 to 246.
    SpringFontCharacter c_01B8 = new SpringFontCharacter('Ƹ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(241, 139, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01B8.Character, c_01B8);
    // Left edge 251 = 241 + 6 + 4; spans columns 251 to 255.
    SpringFontCharacter c_01B9 = new SpringFontCharacter('ƹ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(251, 139, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01B9.Character, c_01B9);
    // Left edge 260 = 251 + 5 + 4; spans columns 260 to 264.
    SpringFontCharacter c_01BA = new SpringFontCharacter('ƺ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(260, 139, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01BA.Character, c_01BA);
    // Left edge 269 = 260 + 5 + 4; spans columns 269 to 275.
    SpringFontCharacter c_01BB = new SpringFontCharacter('ƻ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(269, 139, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01BB.Character, c_01BB);
    // Left edge 280 = 269 + 7 + 4; spans columns 280 to 284.
    SpringFontCharacter c_01BC = new SpringFontCharacter('Ƽ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(280, 139, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01BC.Character, c_01BC);
    // Left edge 289 = 280 + 5 + 4; spans columns 289 to 293.
    SpringFontCharacter c_01BD = new SpringFontCharacter('ƽ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(289, 139, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01BD.Character, c_01BD);
    // Left edge 298 = 289 + 5 + 4; spans columns 298 to 302.
    SpringFontCharacter c_01BE = new SpringFontCharacter('ƾ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(298, 139, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01BE.Character, c_01BE);
    // Left edge 307 = 298 + 5 + 4; ƿ ends the row at column 311.
    SpringFontCharacter c_01BF = new SpringFontCharacter('ƿ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(307, 139, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01BF.Character, c_01BF);
    // The eleventh row is at y 154 = 4 + 15 × 10, for the block from U+01C0; ǀ is 2 columns wide,
    // 4 to 5.
    SpringFontCharacter c_01C0 = new SpringFontCharacter('ǀ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 154, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01C0.Character, c_01C0);
    // Left edge 10 = 4 + 2 + 4; spans columns 10 to 13.
    SpringFontCharacter c_01C1 = new SpringFontCharacter('ǁ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(10, 154, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01C1.Character, c_01C1);
    // Left edge 18 = 10 + 4 + 4; spans columns 18 to 21.
    SpringFontCharacter c_01C2 = new SpringFontCharacter('ǂ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(18, 154, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01C2.Character, c_01C2);
    // Left edge 26 = 18 + 4 + 4; spans columns 26 to 27.
    SpringFontCharacter c_01C3 = new SpringFontCharacter('ǃ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(26, 154, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01C3.Character, c_01C3);
    // Left edge 32 = 26 + 2 + 4; width 9 gives columns 32 to 40.
    SpringFontCharacter c_01C4 = new SpringFontCharacter('Ǆ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(32, 154, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01C4.Character, c_01C4);
    // Left edge 45 = 32 + 9 + 4; width 10 gives columns 45 to 54.
    SpringFontCharacter c_01C5 = new SpringFontCharacter('ǅ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(45, 154, 10, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01C5.Character, c_01C5);
    // Left edge 59 = 45 + 10 + 4; spans columns 59 to 68.
    SpringFontCharacter c_01C6 = new SpringFontCharacter('ǆ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(59, 154, 10, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01C6.Character, c_01C6);
    // Left edge 73 = 59 + 10 + 4; spans columns 73 to 81.
    SpringFontCharacter c_01C7 = new SpringFontCharacter('Ǉ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(73, 154, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01C7.Character, c_01C7);
    // Left edge 86 = 73 + 9 + 4; spans columns 86 to 91.
    SpringFontCharacter c_01C8 = new SpringFontCharacter('ǈ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(86, 154, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01C8.Character, c_01C8);
    // Left edge 96 = 86 + 6 + 4; spans columns 96 to 99.
    SpringFontCharacter c_01C9 = new SpringFontCharacter('ǉ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(96, 154, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01C9.Character, c_01C9);
    // Left edge 104 = 96 + 4 + 4; width 10 gives columns 104 to 113.
    SpringFontCharacter c_01CA = new SpringFontCharacter('Ǌ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(104, 154, 10, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01CA.Character, c_01CA);
    // Left edge 118 = 104 + 10 + 4; spans columns 118 to 124.
    SpringFontCharacter c_01CB = new SpringFontCharacter('ǋ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(118, 154, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01CB.Character, c_01CB);
    // Left edge 129 = 118 + 7 + 4; spans columns 129 to 135.
    SpringFontCharacter c_01CC = new SpringFontCharacter('ǌ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(129, 154, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01CC.Character, c_01CC);
    // Left edge 140 = 129 + 7 + 4; spans columns 140 to 144.
    SpringFontCharacter c_01CD = new SpringFontCharacter('Ǎ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(140, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01CD.Character, c_01CD);
    // Left edge 149 = 140 + 5 + 4; spans columns 149 to 153.
    SpringFontCharacter c_01CE = new SpringFontCharacter('ǎ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(149, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01CE.Character, c_01CE);
    // Left edge 158 = 149 + 5 + 4; spans columns 158 to 161.
    SpringFontCharacter c_01CF = new SpringFontCharacter('Ǐ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(158, 154, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01CF.Character, c_01CF);
    // Left edge 166 = 158 + 4 + 4; spans columns 166 to 169.
    SpringFontCharacter c_01D0 = new SpringFontCharacter('ǐ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(166, 154, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01D0.Character, c_01D0);
    // Left edge 174 = 166 + 4 + 4; spans columns 174 to 178.
    SpringFontCharacter c_01D1 = new SpringFontCharacter('Ǒ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(174, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01D1.Character, c_01D1);
    // Left edge 183 = 174 + 5 + 4; spans columns 183 to 187.
    SpringFontCharacter c_01D2 = new SpringFontCharacter('ǒ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(183, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01D2.Character, c_01D2);
    // Left edge 192 = 183 + 5 + 4; spans columns 192 to 196.
    SpringFontCharacter c_01D3 = new SpringFontCharacter('Ǔ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(192, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01D3.Character, c_01D3);
    // Left edge 201 = 192 + 5 + 4; spans columns 201 to 205.
    SpringFontCharacter c_01D4 = new SpringFontCharacter('ǔ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(201, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01D4.Character, c_01D4);
    // Left edge 210 = 201 + 5 + 4; spans columns 210 to 214.
    SpringFontCharacter c_01D5 = new SpringFontCharacter('Ǖ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(210, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01D5.Character, c_01D5);
    // Left edge 219 = 210 + 5 + 4; spans columns 219 to 223.
    SpringFontCharacter c_01D6 = new SpringFontCharacter('ǖ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(219, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01D6.Character, c_01D6);
    // Left edge 228 = 219 + 5 + 4; spans columns 228 to 232.
    SpringFontCharacter c_01D7 = new SpringFontCharacter('Ǘ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(228, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01D7.Character, c_01D7);
    // Left edge 237 = 228 + 5 + 4; spans columns 237 to 241.
    SpringFontCharacter c_01D8 = new SpringFontCharacter('ǘ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(237, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01D8.Character, c_01D8);
    // Left edge 246 = 237 + 5 + 4; spans columns 246 to 250.
    SpringFontCharacter c_01D9 = new SpringFontCharacter('Ǚ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(246, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01D9.Character, c_01D9);
    // Left edge 255 = 246 + 5 + 4; spans columns 255 to 259.
    SpringFontCharacter c_01DA = new SpringFontCharacter('ǚ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(255, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01DA.Character, c_01DA);
    // Left edge 264 = 255 + 5 + 4; spans columns 264 to 268.
    SpringFontCharacter c_01DB = new SpringFontCharacter('Ǜ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(264, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01DB.Character, c_01DB);
    // Left edge 273 = 264 + 5 + 4; spans columns 273 to 277.
    SpringFontCharacter c_01DC = new SpringFontCharacter('ǜ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(273, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01DC.Character, c_01DC);
    // Left edge 282 = 273 + 5 + 4; spans columns 282 to 286.
    SpringFontCharacter c_01DD = new SpringFontCharacter('ǝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(282, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01DD.Character, c_01DD);
    // Left edge 291 = 282 + 5 + 4; spans columns 291 to 295.
    SpringFontCharacter c_01DE = new SpringFontCharacter('Ǟ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(291, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01DE.Character, c_01DE);
    // Left edge 300 = 291 + 5 + 4; ǟ ends the row at column 304.
    SpringFontCharacter c_01DF = new SpringFontCharacter('ǟ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(300, 154, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01DF.Character, c_01DF);
    // The twelfth row is at y 169 = 4 + 15 × 11, for the block from U+01E0. Only eleven entries, Ǡ
    // to Ǫ, are placed on it; Ǡ spans columns 4 to 8.
    SpringFontCharacter c_01E0 = new SpringFontCharacter('Ǡ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 169, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01E0.Character, c_01E0);
    // Left edge 13 = 4 + 5 + 4; spans columns 13 to 17.
    SpringFontCharacter c_01E1 = new SpringFontCharacter('ǡ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(13, 169, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01E1.Character, c_01E1);
    // Left edge 22 = 13 + 5 + 4; width 8 gives columns 22 to 29.
    SpringFontCharacter c_01E2 = new SpringFontCharacter('Ǣ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(22, 169, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01E2.Character, c_01E2);
    // Left edge 34 = 22 + 8 + 4; width 9 gives columns 34 to 42.
    SpringFontCharacter c_01E3 = new SpringFontCharacter('ǣ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(34, 169, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01E3.Character, c_01E3);
    // Left edge 47 = 34 + 9 + 4; spans columns 47 to 52.
    SpringFontCharacter c_01E4 = new SpringFontCharacter('Ǥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(47, 169, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01E4.Character, c_01E4);
    // Left edge 57 = 47 + 6 + 4; spans columns 57 to 62.
    SpringFontCharacter c_01E5 = new SpringFontCharacter('ǥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(57, 169, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01E5.Character, c_01E5);
    // Left edge 67 = 57 + 6 + 4; spans columns 67 to 71.
    SpringFontCharacter c_01E6 = new SpringFontCharacter('Ǧ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(67, 169, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01E6.Character, c_01E6);
    // Left edge 76 = 67 + 5 + 4; spans columns 76 to 80.
    SpringFontCharacter c_01E7 = new SpringFontCharacter('ǧ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(76, 169, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01E7.Character, c_01E7);
    // Left edge 85 = 76 + 5 + 4; spans columns 85 to 89.
    SpringFontCharacter c_01E8 = new SpringFontCharacter('Ǩ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(85, 169, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01E8.Character, c_01E8);
    // Left edge 94 = 85 + 5 + 4; spans columns 94 to 97.
    SpringFontCharacter c_01E9 = new SpringFontCharacter('ǩ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(94, 169, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_01E9.Character, c_01E9);
    // Left edge 102 = 94 + 4 + 4; Ǫ spans columns 102 to 106 and is the last Latin entry.
    SpringFontCharacter c_01EA = new SpringFontCharacter('Ǫ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(102, 169, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    // At this point 357 glyphs have been stored; the next entry jumps from U+01EA straight to
    // U+0400.
    FontDictionary.Add(c_01EA.Character, c_01EA);
    // The Cyrillic block starts on the next row down, y 184 = 169 + 15, so the Latin row formula
    // stops applying. From here, y = 184 + 15 × ((code − 0x400) / 32). For example, U+0420 gives
    // 199, and U+0520 gives 184 + 135 = 319. Ѐ spans columns 4 to 7.
    SpringFontCharacter c_0400 = new SpringFontCharacter('Ѐ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 184, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0400.Character, c_0400);
    // Left edge 12 = 4 + 4 + 4; spans columns 12 to 15.
    SpringFontCharacter c_0401 = new SpringFontCharacter('Ё',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(12, 184, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0401.Character, c_0401);
    // Left edge 20 = 12 + 4 + 4; width 8 gives columns 20 to 27.
    SpringFontCharacter c_0402 = new SpringFontCharacter('Ђ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(20, 184, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0402.Character, c_0402);
    // Left edge 32 = 20 + 8 + 4; spans columns 32 to 35.
    SpringFontCharacter c_0403 = new SpringFontCharacter('Ѓ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(32, 184, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0403.Character, c_0403);
    // Left edge 40 = 32 + 4 + 4; spans columns 40 to 45.
    SpringFontCharacter c_0404 = new SpringFontCharacter('Є',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(40, 184, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0404.Character, c_0404);
    // Left edge 50 = 40 + 6 + 4; spans columns 50 to 54.
    SpringFontCharacter c_0405 = new SpringFontCharacter('Ѕ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(50, 184, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0405.Character, c_0405);
    // Left edge 59 = 50 + 5 + 4; width 2 gives columns 59 to 60.
    SpringFontCharacter c_0406 = new SpringFontCharacter('І',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(59, 184, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0406.Character, c_0406);
    // Left edge 65 = 59 + 2 + 4; spans columns 65 to 68.
    SpringFontCharacter c_0407 = new SpringFontCharacter('Ї',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(65, 184, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0407.Character, c_0407);
    // Left edge 73 = 65 + 4 + 4; spans columns 73 to 76.
    SpringFontCharacter c_0408 = new SpringFontCharacter('Ј',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(73, 184, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0408.Character, c_0408);
    // Left edge 81 = 73 + 4 + 4; spans columns 81 to 87.
    SpringFontCharacter c_0409 = new SpringFontCharacter('Љ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(81, 184, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0409.Character, c_0409);
    // Left edge 92 = 81 + 7 + 4; spans columns 92 to 97.
    SpringFontCharacter c_040A = new SpringFontCharacter('Њ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(92, 184, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_040A.Character, c_040A);
    // Left edge 102 = 92 + 6 + 4; spans columns 102 to 108.
    SpringFontCharacter c_040B = new SpringFontCharacter('Ћ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(102, 184, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_040B.Character, c_040B);
    // Left edge 113 = 102 + 7 + 4; spans columns 113 to 117.
    SpringFontCharacter c_040C = new SpringFontCharacter('Ќ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(113, 184, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_040C.Character, c_040C);
    // Left edge 122 = 113 + 5 + 4; spans columns 122 to 126.
    SpringFontCharacter c_040D = new SpringFontCharacter('Ѝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(122, 184, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_040D.Character, c_040D);
    // Left edge 131 = 122 + 5 + 4; spans columns 131 to 136.
    SpringFontCharacter c_040E = new SpringFontCharacter('Ў',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(131, 184, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_040E.Character, c_040E);
    // Left edge 141 = 131 + 6 + 4; spans columns 141 to 146.
    SpringFontCharacter c_040F = new SpringFontCharacter('Џ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(141, 184, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_040F.Character, c_040F);
    // Left edge 151 = 141 + 6 + 4; А, the first basic Cyrillic capital, spans columns 151 to 155.
    SpringFontCharacter c_0410 = new SpringFontCharacter('А',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(151, 184, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0410.Character, c_0410);
    // Left edge 160 = 151 + 5 + 4; spans columns 160 to 164.
    SpringFontCharacter c_0411 = new SpringFontCharacter('Б',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(160, 184, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0411.Character, c_0411);
    // Left edge 169 = 160 + 5 + 4; spans columns 169 to 173.
    SpringFontCharacter c_0412 = new SpringFontCharacter('В',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(169, 184, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0412.Character, c_0412);
    // Left edge 178 = 169 + 5 + 4; spans columns 178 to 181.
    SpringFontCharacter c_0413 = new SpringFontCharacter('Г',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(178, 184, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0413.Character, c_0413);
    // Left edge 186 = 178 + 4 + 4; width 8 gives columns 186 to 193.
    SpringFontCharacter c_0414 = new SpringFontCharacter('Д',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(186, 184, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0414.Character, c_0414);
    // Left edge 198 = 186 + 8 + 4; spans columns 198 to 201.
    SpringFontCharacter c_0415 = new SpringFontCharacter('Е',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(198, 184, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0415.Character, c_0415);
    // Left edge 206 = 198 + 4 + 4; width 8 gives columns 206 to 213.
    SpringFontCharacter c_0416 = new SpringFontCharacter('Ж',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(206, 184, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0416.Character, c_0416);
    // Left edge 218 = 206 + 8 + 4; spans columns 218 to 222.
    SpringFontCharacter c_0417 = new SpringFontCharacter('З',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(218, 184, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0417.Character, c_0417);
    // Left edge 227 = 218 + 5 + 4; spans columns 227 to 231.
    SpringFontCharacter c_0418 = new SpringFontCharacter('И',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(227, 184, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0418.Character, c_0418);
    // Left edge 236 = 227 + 5 + 4; spans columns 236 to 240.
    SpringFontCharacter c_0419 = new SpringFontCharacter('Й',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(236, 184, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0419.Character, c_0419);
    // Left edge 245 = 236 + 5 + 4; spans columns 245 to 249.
    SpringFontCharacter c_041A = new SpringFontCharacter('К',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(245, 184, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_041A.Character, c_041A);
    // Left edge 254 = 245 + 5 + 4; spans columns 254 to 258.
    SpringFontCharacter c_041B = new SpringFontCharacter('Л',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(254, 184, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_041B.Character, c_041B);
    // Left edge 263 = 254 + 5 + 4; spans columns 263 to 268.
    SpringFontCharacter c_041C = new SpringFontCharacter('М',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(263, 184, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_041C.Character, c_041C);
    // Left edge 273 = 263 + 6 + 4; spans columns 273 to 277.
    SpringFontCharacter c_041D = new SpringFontCharacter('Н',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(273, 184, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_041D.Character, c_041D);
    // Left edge 282 = 273 + 5 + 4; spans columns 282 to 287.
    SpringFontCharacter c_041E = new SpringFontCharacter('О',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(282, 184, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_041E.Character, c_041E);
    // Left edge 292 = 282 + 6 + 4; П ends the row at column 296.
    SpringFontCharacter c_041F = new SpringFontCharacter('П',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(292, 184, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_041F.Character, c_041F);
    // This row, at y 199 = 184 + 15, runs from U+0420. Р spans columns 4 to 8. The sixteen entries
    // Р to Я use the same x and width as р to я one row lower, so a width edit to one of them
    // leaves the two rows out of step.
    SpringFontCharacter c_0420 = new SpringFontCharacter('Р',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0420.Character, c_0420);
    // Left edge 13 = 4 + 5 + 4; spans columns 13 to 16.
    SpringFontCharacter c_0421 = new SpringFontCharacter('С',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(13, 199, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0421.Character, c_0421);
    // Left edge 21 = 13 + 4 + 4; spans columns 21 to 24.
    SpringFontCharacter c_0422 = new SpringFontCharacter('Т',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(21, 199, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0422.Character, c_0422);
    // Left edge 29 = 21 + 4 + 4; spans columns 29 to 34.
    SpringFontCharacter c_0423 = new SpringFontCharacter('У',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(29, 199, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0423.Character, c_0423);
    // Left edge 39 = 29 + 6 + 4; spans columns 39 to 44.
    SpringFontCharacter c_0424 = new SpringFontCharacter('Ф',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(39, 199, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0424.Character, c_0424);
    // Left edge 49 = 39 + 6 + 4; spans columns 49 to 53.
    SpringFontCharacter c_0425 = new SpringFontCharacter('Х',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(49, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0425.Character, c_0425);
    // Left edge 58 = 49 + 5 + 4; spans columns 58 to 63.
    SpringFontCharacter c_0426 = new SpringFontCharacter('Ц',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(58, 199, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0426.Character, c_0426);
    // Left edge 68 = 58 + 6 + 4; spans columns 68 to 72.
    SpringFontCharacter c_0427 = new SpringFontCharacter('Ч',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(68, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0427.Character, c_0427);
    // Left edge 77 = 68 + 5 + 4; width 8 gives columns 77 to 84.
    SpringFontCharacter c_0428 = new SpringFontCharacter('Ш',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(77, 199, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0428.Character, c_0428);
    // Left edge 89 = 77 + 8 + 4; width 9 gives columns 89 to 97.
    SpringFontCharacter c_0429 = new SpringFontCharacter('Щ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(89, 199, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0429.Character, c_0429);
    // Left edge 102 = 89 + 9 + 4; spans columns 102 to 108.
    SpringFontCharacter c_042A = new SpringFontCharacter('Ъ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(102, 199, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_042A.Character, c_042A);
    // Left edge 113 = 102 + 7 + 4; spans columns 113 to 119.
    SpringFontCharacter c_042B = new SpringFontCharacter('Ы',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(113, 199, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_042B.Character, c_042B);
    // Left edge 124 = 113 + 7 + 4; spans columns 124 to 128.
    SpringFontCharacter c_042C = new SpringFontCharacter('Ь',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(124, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_042C.Character, c_042C);
    // Left edge 133 = 124 + 5 + 4; spans columns 133 to 138.
    SpringFontCharacter c_042D = new SpringFontCharacter('Э',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(133, 199, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_042D.Character, c_042D);
    // Left edge 143 = 133 + 6 + 4; width 8 gives columns 143 to 150.
    SpringFontCharacter c_042E = new SpringFontCharacter('Ю',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(143, 199, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_042E.Character, c_042E);
    // Left edge 155 = 143 + 8 + 4; spans columns 155 to 159.
    SpringFontCharacter c_042F = new SpringFontCharacter('Я',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(155, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_042F.Character, c_042F);
    // Left edge 164 = 155 + 5 + 4; lowercase а starts mid-row and spans columns 164 to 168, so а
    // to п share a row with the capitals Р to Я.
    SpringFontCharacter c_0430 = new SpringFontCharacter('а',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(164, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0430.Character, c_0430);
    // Left edge 173 = 164 + 5 + 4; spans columns 173 to 177.
    SpringFontCharacter c_0431 = new SpringFontCharacter('б',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(173, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0431.Character, c_0431);
    // Left edge 182 = 173 + 5 + 4; spans columns 182 to 186.
    SpringFontCharacter c_0432 = new SpringFontCharacter('в',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(182, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0432.Character, c_0432);
    // Left edge 191 = 182 + 5 + 4; spans columns 191 to 194.
    SpringFontCharacter c_0433 = new SpringFontCharacter('г',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(191, 199, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0433.Character, c_0433);
    // Left edge 199 = 191 + 4 + 4; width 8 gives columns 199 to 206.
    SpringFontCharacter c_0434 = new SpringFontCharacter('д',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(199, 199, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0434.Character, c_0434);
    // Left edge 211 = 199 + 8 + 4; spans columns 211 to 214.
    SpringFontCharacter c_0435 = new SpringFontCharacter('е',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(211, 199, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0435.Character, c_0435);
    // Left edge 219 = 211 + 4 + 4; width 8 gives columns 219 to 226.
    SpringFontCharacter c_0436 = new SpringFontCharacter('ж',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(219, 199, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0436.Character, c_0436);
    // Left edge 231 = 219 + 8 + 4; spans columns 231 to 235.
    SpringFontCharacter c_0437 = new SpringFontCharacter('з',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(231, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0437.Character, c_0437);
    // Left edge 240 = 231 + 5 + 4; spans columns 240 to 244.
    SpringFontCharacter c_0438 = new SpringFontCharacter('и',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(240, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0438.Character, c_0438);
    // Left edge 249 = 240 + 5 + 4; spans columns 249 to 253.
    SpringFontCharacter c_0439 = new SpringFontCharacter('й',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(249, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0439.Character, c_0439);
    // Left edge 258 = 249 + 5 + 4; spans columns 258 to 262.
    SpringFontCharacter c_043A = new SpringFontCharacter('к',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(258, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_043A.Character, c_043A);
    // Left edge 267 = 258 + 5 + 4; spans columns 267 to 271.
    SpringFontCharacter c_043B = new SpringFontCharacter('л',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(267, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_043B.Character, c_043B);
    // Left edge 276 = 267 + 5 + 4; spans columns 276 to 281.
    SpringFontCharacter c_043C = new SpringFontCharacter('м',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(276, 199, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_043C.Character, c_043C);
    // Left edge 286 = 276 + 6 + 4; spans columns 286 to 290.
    SpringFontCharacter c_043D = new SpringFontCharacter('н',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(286, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_043D.Character, c_043D);
    // Left edge 295 = 286 + 5 + 4; spans columns 295 to 300.
    SpringFontCharacter c_043E = new SpringFontCharacter('о',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(295, 199, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_043E.Character, c_043E);
    // Left edge 305 = 295 + 6 + 4; п ends the row at column 309.
    SpringFontCharacter c_043F = new SpringFontCharacter('п',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(305, 199, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_043F.Character, c_043F);
    // This row, at y 214, runs from U+0440. р at x 4 with width 5 matches Р one row up, and so do
    // the next fifteen entries.
    SpringFontCharacter c_0440 = new SpringFontCharacter('р',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 214, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0440.Character, c_0440);
    // Left edge 13 = 4 + 5 + 4; spans columns 13 to 16, the same as С above.
    SpringFontCharacter c_0441 = new SpringFontCharacter('с',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(13, 214, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0441.Character, c_0441);
    // Left edge 21 = 13 + 4 + 4; spans columns 21 to 24.
    SpringFontCharacter c_0442 = new SpringFontCharacter('т',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(21, 214, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0442.Character, c_0442);
    // Left edge 29 = 21 + 4 + 4; spans columns 29 to 34.
    SpringFontCharacter c_0443 = new SpringFontCharacter('у',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(29, 214, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0443.Character, c_0443);
    // Left edge 39 = 29 + 6 + 4; spans columns 39 to 44.
    SpringFontCharacter c_0444 = new SpringFontCharacter('ф',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(39, 214, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0444.Character, c_0444);
    // Left edge 49 = 39 + 6 + 4; spans columns 49 to 53.
    SpringFontCharacter c_0445 = new SpringFontCharacter('х',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(49, 214, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0445.Character, c_0445);
    // Left edge 58 = 49 + 5 + 4; spans columns 58 to 63.
    SpringFontCharacter c_0446 = new SpringFontCharacter('ц',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(58, 214, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0446.Character, c_0446);
    // Left edge 68 = 58 + 6 + 4; spans columns 68 to 72.
    SpringFontCharacter c_0447 = new SpringFontCharacter('ч',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(68, 214, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0447.Character, c_0447);
    // Left edge 77 = 68 + 5 + 4; width 8 gives columns 77 to 84, as for Ш.
    SpringFontCharacter c_0448 = new SpringFontCharacter('ш',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(77, 214, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0448.Character, c_0448);
    // Left edge 89 = 77 + 8 + 4; width 9 gives columns 89 to 97.
    SpringFontCharacter c_0449 = new SpringFontCharacter('щ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(89, 214, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0449.Character, c_0449);
    // Left edge 102 = 89 + 9 + 4; spans columns 102 to 108.
    SpringFontCharacter c_044A = new SpringFontCharacter('ъ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(102, 214, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_044A.Character, c_044A);
    // Left edge 113 = 102 + 7 + 4; spans columns 113 to 119.
    SpringFontCharacter c_044B = new SpringFontCharacter('ы',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(113, 214, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_044B.Character, c_044B);
    // Left edge 124 = 113 + 7 + 4; spans columns 124 to 128.
    SpringFontCharacter c_044C = new SpringFontCharacter('ь',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(124, 214, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_044C.Character, c_044C);
    // Left edge 133 = 124 + 5 + 4; spans columns 133 to 138.
    SpringFontCharacter c_044D = new SpringFontCharacter('э',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(133, 214, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_044D.Character, c_044D);
    // Left edge 143 = 133 + 6 + 4; width 8 gives columns 143 to 150.
    SpringFontCharacter c_044E = new SpringFontCharacter('ю',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(143, 214, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_044E.Character, c_044E);
    // Left edge 155 = 143 + 8 + 4; spans columns 155 to 159, the last entry that mirrors the row
    // above.
    SpringFontCharacter c_044F = new SpringFontCharacter('я',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(155, 214, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_044F.Character, c_044F);
    // Left edge 164 = 155 + 5 + 4; spans columns 164 to 167.
    SpringFontCharacter c_0450 = new SpringFontCharacter('ѐ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(164, 214, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0450.Character, c_0450);
    // Left edge 172 = 164 + 4 + 4; spans columns 172 to 175.
    SpringFontCharacter c_0451 = new SpringFontCharacter('ё',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(172, 214, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0451.Character, c_0451);
    // Left edge 180 = 172 + 4 + 4; width 8 gives columns 180 to 187.
    SpringFontCharacter c_0452 = new SpringFontCharacter('ђ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(180, 214, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0452.Character, c_0452);
    // Left edge 192 = 180 + 8 + 4; spans columns 192 to 195.
    SpringFontCharacter c_0453 = new SpringFontCharacter('ѓ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(192, 214, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0453.Character, c_0453);
    // Left edge 200 = 192 + 4 + 4; spans columns 200 to 205.
    SpringFontCharacter c_0454 = new SpringFontCharacter('є',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(200, 214, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0454.Character, c_0454);
    // Left edge 210 = 200 + 6 + 4; spans columns 210 to 214.
    SpringFontCharacter c_0455 = new SpringFontCharacter('ѕ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(210, 214, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0455.Character, c_0455);
    // Left edge 219 = 210 + 5 + 4; width 2 gives columns 219 to 220.
    SpringFontCharacter c_0456 = new SpringFontCharacter('і',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(219, 214, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0456.Character, c_0456);
    // Left edge 225 = 219 + 2 + 4; spans columns 225 to 228.
    SpringFontCharacter c_0457 = new SpringFontCharacter('ї',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(225, 214, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0457.Character, c_0457);
    // Left edge 233 = 225 + 4 + 4; spans columns 233 to 236.
    SpringFontCharacter c_0458 = new SpringFontCharacter('ј',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(233, 214, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0458.Character, c_0458);
    // Left edge 241 = 233 + 4 + 4; spans columns 241 to 247.
    SpringFontCharacter c_0459 = new SpringFontCharacter('љ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(241, 214, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0459.Character, c_0459);
    // Left edge 252 = 241 + 7 + 4; spans columns 252 to 257.
    SpringFontCharacter c_045A = new SpringFontCharacter('њ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(252, 214, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_045A.Character, c_045A);
    // Left edge 262 = 252 + 6 + 4; spans columns 262 to 268.
    SpringFontCharacter c_045B = new SpringFontCharacter('ћ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(262, 214, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_045B.Character, c_045B);
    // Left edge 273 = 262 + 7 + 4; spans columns 273 to 277.
    SpringFontCharacter c_045C = new SpringFontCharacter('ќ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(273, 214, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_045C.Character, c_045C);
    // Left edge 282 = 273 + 5 + 4; spans columns 282 to 286.
    SpringFontCharacter c_045D = new SpringFontCharacter('ѝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(282, 214, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_045D.Character, c_045D);
    // Left edge 291 = 282 + 5 + 4; spans columns 291 to 296.
    SpringFontCharacter c_045E = new SpringFontCharacter('ў',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(291, 214, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_045E.Character, c_045E);
    // Left edge 301 = 291 + 6 + 4; џ ends the row at column 306.
    SpringFontCharacter c_045F = new SpringFontCharacter('џ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(301, 214, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    // With this entry the full range U+0400 to U+045F, 96 characters across three rows, is in the
    // dictionary.
    FontDictionary.Add(c_045F.Character, c_045F);
    // This row, at y 229 = 214 + 15, runs from U+0460; Ѡ is 10 wide, columns 4 to 13.
    SpringFontCharacter c_0460 = new SpringFontCharacter('Ѡ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 229, 10, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0460.Character, c_0460);
    // Left edge 18 = 4 + 10 + 4; spans columns 18 to 23.
    SpringFontCharacter c_0461 = new SpringFontCharacter('ѡ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(18, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0461.Character, c_0461);
    // Left edge 28 = 18 + 6 + 4; spans columns 28 to 33.
    SpringFontCharacter c_0462 = new SpringFontCharacter('Ѣ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(28, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0462.Character, c_0462);
    // Left edge 38 = 28 + 6 + 4; spans columns 38 to 43.
    SpringFontCharacter c_0463 = new SpringFontCharacter('ѣ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(38, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0463.Character, c_0463);
    // Left edge 48 = 38 + 6 + 4; spans columns 48 to 54.
    SpringFontCharacter c_0464 = new SpringFontCharacter('Ѥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(48, 229, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0464.Character, c_0464);
    // Left edge 59 = 48 + 7 + 4; spans columns 59 to 65.
    SpringFontCharacter c_0465 = new SpringFontCharacter('ѥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(59, 229, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0465.Character, c_0465);
    // Left edge 70 = 59 + 7 + 4; spans columns 70 to 75.
    SpringFontCharacter c_0466 = new SpringFontCharacter('Ѧ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(70, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0466.Character, c_0466);
    // Left edge 80 = 70 + 6 + 4; spans columns 80 to 85.
    SpringFontCharacter c_0467 = new SpringFontCharacter('ѧ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(80, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0467.Character, c_0467);
    // Left edge 90 = 80 + 6 + 4; width 8 gives columns 90 to 97.
    SpringFontCharacter c_0468 = new SpringFontCharacter('Ѩ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(90, 229, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0468.Character, c_0468);
    // Left edge 102 = 90 + 8 + 4; spans columns 102 to 109.
    SpringFontCharacter c_0469 = new SpringFontCharacter('ѩ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(102, 229, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0469.Character, c_0469);
    // Left edge 114 = 102 + 8 + 4; spans columns 114 to 121.
    SpringFontCharacter c_046A = new SpringFontCharacter('Ѫ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(114, 229, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_046A.Character, c_046A);
    // Left edge 126 = 114 + 8 + 4; spans columns 126 to 133.
    SpringFontCharacter c_046B = new SpringFontCharacter('ѫ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(126, 229, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_046B.Character, c_046B);
    // Left edge 138 = 126 + 8 + 4; width 10 gives columns 138 to 147.
    SpringFontCharacter c_046C = new SpringFontCharacter('Ѭ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(138, 229, 10, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_046C.Character, c_046C);
    // Left edge 152 = 138 + 10 + 4; spans columns 152 to 161.
    SpringFontCharacter c_046D = new SpringFontCharacter('ѭ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(152, 229, 10, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_046D.Character, c_046D);
    // Left edge 166 = 152 + 10 + 4; spans columns 166 to 171.
    SpringFontCharacter c_046E = new SpringFontCharacter('Ѯ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(166, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_046E.Character, c_046E);
    // Left edge 176 = 166 + 6 + 4; spans columns 176 to 181.
    SpringFontCharacter c_046F = new SpringFontCharacter('ѯ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(176, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_046F.Character, c_046F);
    // Left edge 186 = 176 + 6 + 4; spans columns 186 to 192.
    SpringFontCharacter c_0470 = new SpringFontCharacter('Ѱ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(186, 229, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0470.Character, c_0470);
    // Left edge 197 = 186 + 7 + 4; spans columns 197 to 203.
    SpringFontCharacter c_0471 = new SpringFontCharacter('ѱ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(197, 229, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0471.Character, c_0471);
    // Left edge 208 = 197 + 7 + 4; spans columns 208 to 213.
    SpringFontCharacter c_0472 = new SpringFontCharacter('Ѳ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(208, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0472.Character, c_0472);
    // Left edge 218 = 208 + 6 + 4; spans columns 218 to 223.
    SpringFontCharacter c_0473 = new SpringFontCharacter('ѳ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(218, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0473.Character, c_0473);
    // Left edge 228 = 218 + 6 + 4; spans columns 228 to 233.
    SpringFontCharacter c_0474 = new SpringFontCharacter('Ѵ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(228, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0474.Character, c_0474);
    // Left edge 238 = 228 + 6 + 4; spans columns 238 to 243.
    SpringFontCharacter c_0475 = new SpringFontCharacter('ѵ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(238, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0475.Character, c_0475);
    // Left edge 248 = 238 + 6 + 4; spans columns 248 to 253.
    SpringFontCharacter c_0476 = new SpringFontCharacter('Ѷ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(248, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0476.Character, c_0476);
    // Left edge 258 = 248 + 6 + 4; spans columns 258 to 263.
    SpringFontCharacter c_0477 = new SpringFontCharacter('ѷ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(258, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0477.Character, c_0477);
    // Left edge 268 = 258 + 6 + 4; width 9 gives columns 268 to 276.
    SpringFontCharacter c_0478 = new SpringFontCharacter('Ѹ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(268, 229, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0478.Character, c_0478);
    // Left edge 281 = 268 + 9 + 4; spans columns 281 to 289.
    SpringFontCharacter c_0479 = new SpringFontCharacter('ѹ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(281, 229, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0479.Character, c_0479);
    // Left edge 294 = 281 + 9 + 4; spans columns 294 to 300.
    SpringFontCharacter c_047A = new SpringFontCharacter('Ѻ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(294, 229, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_047A.Character, c_047A);
    // Left edge 305 = 294 + 7 + 4; spans columns 305 to 311.
    SpringFontCharacter c_047B = new SpringFontCharacter('ѻ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(305, 229, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_047B.Character, c_047B);
    // Left edge 316 = 305 + 7 + 4; width 10 gives columns 316 to 325.
    SpringFontCharacter c_047C = new SpringFontCharacter('Ѽ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(316, 229, 10, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_047C.Character, c_047C);
    // Left edge 330 = 316 + 10 + 4; spans columns 330 to 337.
    SpringFontCharacter c_047D = new SpringFontCharacter('ѽ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(330, 229, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_047D.Character, c_047D);
    // Left edge 342 = 330 + 8 + 4; spans columns 342 to 351.
    SpringFontCharacter c_047E = new SpringFontCharacter('Ѿ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(342, 229, 10, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_047E.Character, c_047E);
    // Left edge 356 = 342 + 10 + 4. ѿ ends at column 361, the rightmost column any entry in this
    // method reaches, so the texture needs to be at least 362 pixels wide for this cell to lie on
    // it.
    SpringFontCharacter c_047F = new SpringFontCharacter('ѿ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(356, 229, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_047F.Character, c_047F);
    // This row, at y 244, runs from U+0480; Ҁ spans columns 4 to 9.
    SpringFontCharacter c_0480 = new SpringFontCharacter('Ҁ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 244, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0480.Character, c_0480);
    // Left edge 14 = 4 + 6 + 4; spans columns 14 to 19.
    SpringFontCharacter c_0481 = new SpringFontCharacter('ҁ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(14, 244, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0481.Character, c_0481);
    // Left edge 24 = 14 + 6 + 4; spans columns 24 to 29.
    SpringFontCharacter c_0482 = new SpringFontCharacter('҂',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(24, 244, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0482.Character, c_0482);
    // Left edge 34 = 24 + 6 + 4. U+0483 is a combining mark, but here it gets its own 5-wide cell,
    // columns 34 to 38, and is keyed like any other character.
    SpringFontCharacter c_0483 = new SpringFontCharacter('\u0483',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(34, 244, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0483.Character, c_0483);
    // Left edge 43 = 34 + 5 + 4; spans columns 43 to 47.
    SpringFontCharacter c_0484 = new SpringFontCharacter('\u0484',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(43, 244, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0484.Character, c_0484);
    // Left edge 52 = 43 + 5 + 4; width 2 gives columns 52 to 53.
    SpringFontCharacter c_0485 = new SpringFontCharacter('\u0485',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(52, 244, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0485.Character, c_0485);
    // Left edge 58 = 52 + 2 + 4; spans columns 58 to 59.
    SpringFontCharacter c_0486 = new SpringFontCharacter('\u0486',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(58, 244, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0486.Character, c_0486);
    // Left edge 64 = 58 + 2 + 4; spans columns 64 to 67.
    SpringFontCharacter c_0487 = new SpringFontCharacter('\u0487',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(64, 244, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0487.Character, c_0487);
    // Left edge 72 = 64 + 4 + 4; spans columns 72 to 75.
    SpringFontCharacter c_0488 = new SpringFontCharacter('\u0488',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(72, 244, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0488.Character, c_0488);
    // Left edge 80 = 72 + 4 + 4; spans columns 80 to 81, the last of the escaped entries in this
    // block.
    SpringFontCharacter c_0489 = new SpringFontCharacter('\u0489',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(80, 244, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0489.Character, c_0489);
    // Left edge 86 = 80 + 2 + 4; spans columns 86 to 91.
    SpringFontCharacter c_048A = new SpringFontCharacter('Ҋ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(86, 244, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_048A.Character, c_048A);
    // Left edge 96 = 86 + 6 + 4; spans columns 96 to 101.
    SpringFontCharacter c_048B = new SpringFontCharacter('ҋ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(96, 244, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_048B.Character, c_048B);
    // Left edge 106 = 96 + 6 + 4; spans columns 106 to 111.
    SpringFontCharacter c_048C = new SpringFontCharacter('Ҍ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(106, 244, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_048C.Character, c_048C);
    // Left edge 116 = 106 + 6 + 4; spans columns 116 to 121.
    SpringFontCharacter c_048D = new SpringFontCharacter('ҍ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(116, 244, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_048D.Character, c_048D);
    // Left edge 126 = 116 + 6 + 4; spans columns 126 to 130.
    SpringFontCharacter c_048E = new SpringFontCharacter('Ҏ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(126, 244, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_048E.Character, c_048E);
    // Left edge 135 = 126 + 5 + 4; spans columns 135 to 139.
    SpringFontCharacter c_048F = new SpringFontCharacter('ҏ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(135, 244, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_048F.Character, c_048F);
    // Left edge 144 = 135 + 5 + 4; spans columns 144 to 147.
    SpringFontCharacter c_0490 = new SpringFontCharacter('Ґ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(144, 244, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0490.Character, c_0490);
    // Left edge 152 = 144 + 4 + 4; spans columns 152 to 155.
    SpringFontCharacter c_0491 = new SpringFontCharacter('ґ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(152, 244, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0491.Character, c_0491);
    // Left edge 160 = 152 + 4 + 4; spans columns 160 to 164.
    SpringFontCharacter c_0492 = new SpringFontCharacter('Ғ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(160, 244, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0492.Character, c_0492);
    // Left edge 169 = 160 + 5 + 4; spans columns 169 to 173.
    SpringFontCharacter c_0493 = new SpringFontCharacter('ғ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(169, 244, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0493.Character, c_0493);
    // Left edge 178 = 169 + 5 + 4; spans columns 178 to 182.
    SpringFontCharacter c_0494 = new SpringFontCharacter('Ҕ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(178, 244, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0494.Character, c_0494);
    // Left edge 187 = 178 + 5 + 4; spans columns 187 to 191.
    SpringFontCharacter c_0495 = new SpringFontCharacter('ҕ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(187, 244, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0495.Character, c_0495);
    // Left edge 196 = 187 + 5 + 4; width 9 gives columns 196 to 204.
    SpringFontCharacter c_0496 = new SpringFontCharacter('Җ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(196, 244, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0496.Character, c_0496);
    // Left edge 209 = 196 + 9 + 4; spans columns 209 to 217.
    SpringFontCharacter c_0497 = new SpringFontCharacter('җ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(209, 244, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0497.Character, c_0497);
    // Left edge 222 = 209 + 9 + 4; spans columns 222 to 226.
    SpringFontCharacter c_0498 = new SpringFontCharacter('Ҙ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(222, 244, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0498.Character, c_0498);
    // Left edge 231 = 222 + 5 + 4; spans columns 231 to 235.
    SpringFontCharacter c_0499 = new SpringFontCharacter('ҙ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(231, 244, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0499.Character, c_0499);
    // Left edge 240 = 231 + 5 + 4; spans columns 240 to 245.
    SpringFontCharacter c_049A = new SpringFontCharacter('Қ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(240, 244, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_049A.Character, c_049A);
    // Left edge 250 = 240 + 6 + 4; spans columns 250 to 255.
    SpringFontCharacter c_049B = new SpringFontCharacter('қ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(250, 244, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_049B.Character, c_049B);
    // Left edge 260 = 250 + 6 + 4; spans columns 260 to 265.
    SpringFontCharacter c_049C = new SpringFontCharacter('Ҝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(260, 244, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_049C.Character, c_049C);
    // Left edge 270 = 260 + 6 + 4; spans columns 270 to 275.
    SpringFontCharacter c_049D = new SpringFontCharacter('ҝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(270, 244, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_049D.Character, c_049D);
    // Left edge 280 = 270 + 6 + 4; spans columns 280 to 285.
    SpringFontCharacter c_049E = new SpringFontCharacter('Ҟ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(280, 244, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_049E.Character, c_049E);
    // Left edge 290 = 280 + 6 + 4; ҟ ends the row at column 295.
    SpringFontCharacter c_049F = new SpringFontCharacter('ҟ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(290, 244, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_049F.Character, c_049F);
    // This row, at y 259 = 244 + 15, runs from U+04A0; Ҡ spans columns 4 to 10.
    SpringFontCharacter c_04A0 = new SpringFontCharacter('Ҡ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 259, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04A0.Character, c_04A0);
    // Left edge 15 = 4 + 7 + 4; spans columns 15 to 21.
    SpringFontCharacter c_04A1 = new SpringFontCharacter('ҡ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(15, 259, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04A1.Character, c_04A1);
    // Left edge 26 = 15 + 7 + 4; spans columns 26 to 31.
    SpringFontCharacter c_04A2 = new SpringFontCharacter('Ң',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(26, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04A2.Character, c_04A2);
    // Left edge 36 = 26 + 6 + 4; spans columns 36 to 41.
    SpringFontCharacter c_04A3 = new SpringFontCharacter('ң',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(36, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04A3.Character, c_04A3);
    // Left edge 46 = 36 + 6 + 4; spans columns 46 to 51.
    SpringFontCharacter c_04A4 = new SpringFontCharacter('Ҥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(46, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04A4.Character, c_04A4);
    // Left edge 56 = 46 + 6 + 4; spans columns 56 to 61.
    SpringFontCharacter c_04A5 = new SpringFontCharacter('ҥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(56, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04A5.Character, c_04A5);
    // Left edge 66 = 56 + 6 + 4; width 8 gives columns 66 to 73.
    SpringFontCharacter c_04A6 = new SpringFontCharacter('Ҧ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(66, 259, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04A6.Character, c_04A6);
    // Left edge 78 = 66 + 8 + 4; spans columns 78 to 85.
    SpringFontCharacter c_04A7 = new SpringFontCharacter('ҧ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(78, 259, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04A7.Character, c_04A7);
    // Left edge 90 = 78 + 8 + 4; spans columns 90 to 96.
    SpringFontCharacter c_04A8 = new SpringFontCharacter('Ҩ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(90, 259, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04A8.Character, c_04A8);
    // Left edge 101 = 90 + 7 + 4; spans columns 101 to 107.
    SpringFontCharacter c_04A9 = new SpringFontCharacter('ҩ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(101, 259, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04A9.Character, c_04A9);
    // Left edge 112 = 101 + 7 + 4; spans columns 112 to 116.
    SpringFontCharacter c_04AA = new SpringFontCharacter('Ҫ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(112, 259, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04AA.Character, c_04AA);
    // Left edge 121 = 112 + 5 + 4; spans columns 121 to 125.
    SpringFontCharacter c_04AB = new SpringFontCharacter('ҫ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(121, 259, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04AB.Character, c_04AB);
    // Left edge 130 = 121 + 5 + 4; spans columns 130 to 133.
    SpringFontCharacter c_04AC = new SpringFontCharacter('Ҭ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(130, 259, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04AC.Character, c_04AC);
    // Left edge 138 = 130 + 4 + 4; spans columns 138 to 141.
    SpringFontCharacter c_04AD = new SpringFontCharacter('ҭ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(138, 259, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04AD.Character, c_04AD);
    // Left edge 146 = 138 + 4 + 4; spans columns 146 to 151.
    SpringFontCharacter c_04AE = new SpringFontCharacter('Ү',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(146, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04AE.Character, c_04AE);
    // Left edge 156 = 146 + 6 + 4; spans columns 156 to 161.
    SpringFontCharacter c_04AF = new SpringFontCharacter('ү',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(156, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04AF.Character, c_04AF);
    // Left edge 166 = 156 + 6 + 4; spans columns 166 to 171.
    SpringFontCharacter c_04B0 = new SpringFontCharacter('Ұ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(166, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04B0.Character, c_04B0);
    // Left edge 176 = 166 + 6 + 4; spans columns 176 to 181.
    SpringFontCharacter c_04B1 = new SpringFontCharacter('ұ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(176, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04B1.Character, c_04B1);
    // Left edge 186 = 176 + 6 + 4; spans columns 186 to 191.
    SpringFontCharacter c_04B2 = new SpringFontCharacter('Ҳ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(186, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04B2.Character, c_04B2);
    // Left edge 196 = 186 + 6 + 4; spans columns 196 to 201.
    SpringFontCharacter c_04B3 = new SpringFontCharacter('ҳ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(196, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04B3.Character, c_04B3);
    // Left edge 206 = 196 + 6 + 4; spans columns 206 to 212.
    SpringFontCharacter c_04B4 = new SpringFontCharacter('Ҵ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(206, 259, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04B4.Character, c_04B4);
    // Left edge 217 = 206 + 7 + 4; spans columns 217 to 223.
    SpringFontCharacter c_04B5 = new SpringFontCharacter('ҵ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(217, 259, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04B5.Character, c_04B5);
    // Left edge 228 = 217 + 7 + 4; spans columns 228 to 233.
    SpringFontCharacter c_04B6 = new SpringFontCharacter('Ҷ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(228, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04B6.Character, c_04B6);
    // Left edge 238 = 228 + 6 + 4; spans columns 238 to 243.
    SpringFontCharacter c_04B7 = new SpringFontCharacter('ҷ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(238, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04B7.Character, c_04B7);
    // Left edge 248 = 238 + 6 + 4; spans columns 248 to 253.
    SpringFontCharacter c_04B8 = new SpringFontCharacter('Ҹ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(248, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04B8.Character, c_04B8);
    // Left edge 258 = 248 + 6 + 4; spans columns 258 to 263.
    SpringFontCharacter c_04B9 = new SpringFontCharacter('ҹ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(258, 259, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04B9.Character, c_04B9);
    // Left edge 268 = 258 + 6 + 4; spans columns 268 to 272.
    SpringFontCharacter c_04BA = new SpringFontCharacter('Һ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(268, 259, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04BA.Character, c_04BA);
    // Left edge 277 = 268 + 5 + 4; spans columns 277 to 281.
    SpringFontCharacter c_04BB = new SpringFontCharacter('һ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(277, 259, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04BB.Character, c_04BB);
    // Left edge 286 = 277 + 5 + 4; spans columns 286 to 292.
    SpringFontCharacter c_04BC = new SpringFontCharacter('Ҽ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(286, 259, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04BC.Character, c_04BC);
    // Left edge 297 = 286 + 7 + 4; spans columns 297 to 303.
    SpringFontCharacter c_04BD = new SpringFontCharacter('ҽ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(297, 259, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04BD.Character, c_04BD);
    // Left edge 308 = 297 + 7 + 4; spans columns 308 to 314.
    SpringFontCharacter c_04BE = new SpringFontCharacter('Ҿ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(308, 259, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04BE.Character, c_04BE);
    // Left edge 319 = 308 + 7 + 4; ҿ ends the row at column 325.
    SpringFontCharacter c_04BF = new SpringFontCharacter('ҿ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(319, 259, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04BF.Character, c_04BF);
    // This row, at y 274, runs from U+04C0; Ӏ is 2 wide, columns 4 to 5.
    SpringFontCharacter c_04C0 = new SpringFontCharacter('Ӏ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 274, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04C0.Character, c_04C0);
    // Left edge 10 = 4 + 2 + 4; width 8 gives columns 10 to 17.
    SpringFontCharacter c_04C1 = new SpringFontCharacter('Ӂ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(10, 274, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04C1.Character, c_04C1);
    // Left edge 22 = 10 + 8 + 4; spans columns 22 to 29.
    SpringFontCharacter c_04C2 = new SpringFontCharacter('ӂ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(22, 274, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04C2.Character, c_04C2);
    // Left edge 34 = 22 + 8 + 4; spans columns 34 to 39.
    SpringFontCharacter c_04C3 = new SpringFontCharacter('Ӄ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(34, 274, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04C3.Character, c_04C3);
    // Left edge 44 = 34 + 6 + 4; spans columns 44 to 49.
    SpringFontCharacter c_04C4 = new SpringFontCharacter('ӄ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(44, 274, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04C4.Character, c_04C4);
    // Left edge 54 = 44 + 6 + 4; spans columns 54 to 60.
    SpringFontCharacter c_04C5 = new SpringFontCharacter('Ӆ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(54, 274, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04C5.Character, c_04C5);
    // Left edge 65 = 54 + 7 + 4; spans columns 65 to 71.
    SpringFontCharacter c_04C6 = new SpringFontCharacter('ӆ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(65, 274, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04C6.Character, c_04C6);
    // Left edge 76 = 65 + 7 + 4; spans columns 76 to 80.
    SpringFontCharacter c_04C7 = new SpringFontCharacter('Ӈ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(76, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04C7.Character, c_04C7);
    // Left edge 85 = 76 + 5 + 4; spans columns 85 to 89.
    SpringFontCharacter c_04C8 = new SpringFontCharacter('ӈ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(85, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04C8.Character, c_04C8);
    // Left edge 94 = 85 + 5 + 4; spans columns 94 to 99.
    SpringFontCharacter c_04C9 = new SpringFontCharacter('Ӊ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(94, 274, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04C9.Character, c_04C9);
    // Left edge 104 = 94 + 6 + 4; spans columns 104 to 109.
    SpringFontCharacter c_04CA = new SpringFontCharacter('ӊ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(104, 274, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04CA.Character, c_04CA);
    // Left edge 114 = 104 + 6 + 4; spans columns 114 to 118.
    SpringFontCharacter c_04CB = new SpringFontCharacter('Ӌ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(114, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04CB.Character, c_04CB);
    // Left edge 123 = 114 + 5 + 4; spans columns 123 to 127.
    SpringFontCharacter c_04CC = new SpringFontCharacter('ӌ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(123, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04CC.Character, c_04CC);
    // Left edge 132 = 123 + 5 + 4; spans columns 132 to 138.
    SpringFontCharacter c_04CD = new SpringFontCharacter('Ӎ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(132, 274, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04CD.Character, c_04CD);
    // Left edge 143 = 132 + 7 + 4; spans columns 143 to 149.
    SpringFontCharacter c_04CE = new SpringFontCharacter('ӎ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(143, 274, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04CE.Character, c_04CE);
    // Left edge 154 = 143 + 7 + 4; width 2 gives columns 154 to 155.
    SpringFontCharacter c_04CF = new SpringFontCharacter('ӏ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(154, 274, 2, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04CF.Character, c_04CF);
    // Left edge 160 = 154 + 2 + 4; spans columns 160 to 164.
    SpringFontCharacter c_04D0 = new SpringFontCharacter('Ӑ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(160, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04D0.Character, c_04D0);
    // Left edge 169 = 160 + 5 + 4; spans columns 169 to 173.
    SpringFontCharacter c_04D1 = new SpringFontCharacter('ӑ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(169, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04D1.Character, c_04D1);
    // Left edge 178 = 169 + 5 + 4; spans columns 178 to 182.
    SpringFontCharacter c_04D2 = new SpringFontCharacter('Ӓ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(178, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04D2.Character, c_04D2);
    // Left edge 187 = 178 + 5 + 4; spans columns 187 to 191.
    SpringFontCharacter c_04D3 = new SpringFontCharacter('ӓ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(187, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04D3.Character, c_04D3);
    // Left edge 196 = 187 + 5 + 4; width 8 gives columns 196 to 203.
    SpringFontCharacter c_04D4 = new SpringFontCharacter('Ӕ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(196, 274, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04D4.Character, c_04D4);
    // Left edge 208 = 196 + 8 + 4; spans columns 208 to 215.
    SpringFontCharacter c_04D5 = new SpringFontCharacter('ӕ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(208, 274, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04D5.Character, c_04D5);
    // Left edge 220 = 208 + 8 + 4; spans columns 220 to 223.
    SpringFontCharacter c_04D6 = new SpringFontCharacter('Ӗ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(220, 274, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04D6.Character, c_04D6);
    // Left edge 228 = 220 + 4 + 4; spans columns 228 to 231.
    SpringFontCharacter c_04D7 = new SpringFontCharacter('ӗ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(228, 274, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04D7.Character, c_04D7);
    // Left edge 236 = 228 + 4 + 4; spans columns 236 to 240.
    SpringFontCharacter c_04D8 = new SpringFontCharacter('Ә',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(236, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04D8.Character, c_04D8);
    // Left edge 245 = 236 + 5 + 4; spans columns 245 to 249.
    SpringFontCharacter c_04D9 = new SpringFontCharacter('ә',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(245, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04D9.Character, c_04D9);
    // Left edge 254 = 245 + 5 + 4; spans columns 254 to 258.
    SpringFontCharacter c_04DA = new SpringFontCharacter('Ӛ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(254, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04DA.Character, c_04DA);
    // Left edge 263 = 254 + 5 + 4; spans columns 263 to 267.
    SpringFontCharacter c_04DB = new SpringFontCharacter('ӛ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(263, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04DB.Character, c_04DB);
    // Left edge 272 = 263 + 5 + 4; width 8 gives columns 272 to 279.
    SpringFontCharacter c_04DC = new SpringFontCharacter('Ӝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(272, 274, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04DC.Character, c_04DC);
    // Left edge 284 = 272 + 8 + 4; spans columns 284 to 291.
    SpringFontCharacter c_04DD = new SpringFontCharacter('ӝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(284, 274, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04DD.Character, c_04DD);
    // Left edge 296 = 284 + 8 + 4; spans columns 296 to 300.
    SpringFontCharacter c_04DE = new SpringFontCharacter('Ӟ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(296, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04DE.Character, c_04DE);
    // Left edge 305 = 296 + 5 + 4; ӟ ends the row at column 309.
    SpringFontCharacter c_04DF = new SpringFontCharacter('ӟ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(305, 274, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04DF.Character, c_04DF);
    // This row, at y 289 = 274 + 15, runs from U+04E0; Ӡ spans columns 4 to 8.
    SpringFontCharacter c_04E0 = new SpringFontCharacter('Ӡ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04E0.Character, c_04E0);
    // Left edge 13 = 4 + 5 + 4; spans columns 13 to 17.
    SpringFontCharacter c_04E1 = new SpringFontCharacter('ӡ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(13, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04E1.Character, c_04E1);
    // Left edge 22 = 13 + 5 + 4; spans columns 22 to 26.
    SpringFontCharacter c_04E2 = new SpringFontCharacter('Ӣ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(22, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04E2.Character, c_04E2);
    // Left edge 31 = 22 + 5 + 4; spans columns 31 to 35.
    SpringFontCharacter c_04E3 = new SpringFontCharacter('ӣ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(31, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04E3.Character, c_04E3);
    // Left edge 40 = 31 + 5 + 4; spans columns 40 to 44.
    SpringFontCharacter c_04E4 = new SpringFontCharacter('Ӥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(40, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04E4.Character, c_04E4);
    // Left edge 49 = 40 + 5 + 4; spans columns 49 to 53.
    SpringFontCharacter c_04E5 = new SpringFontCharacter('ӥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(49, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04E5.Character, c_04E5);
    // Left edge 58 = 49 + 5 + 4; spans columns 58 to 62.
    SpringFontCharacter c_04E6 = new SpringFontCharacter('Ӧ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(58, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04E6.Character, c_04E6);
    // Left edge 67 = 58 + 5 + 4; spans columns 67 to 71.
    SpringFontCharacter c_04E7 = new SpringFontCharacter('ӧ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(67, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04E7.Character, c_04E7);
    // Left edge 76 = 67 + 5 + 4; spans columns 76 to 80.
    SpringFontCharacter c_04E8 = new SpringFontCharacter('Ө',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(76, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04E8.Character, c_04E8);
    // Left edge 85 = 76 + 5 + 4; spans columns 85 to 89.
    SpringFontCharacter c_04E9 = new SpringFontCharacter('ө',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(85, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04E9.Character, c_04E9);
    // Left edge 94 = 85 + 5 + 4; spans columns 94 to 98.
    SpringFontCharacter c_04EA = new SpringFontCharacter('Ӫ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(94, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04EA.Character, c_04EA);
    // Left edge 103 = 94 + 5 + 4; spans columns 103 to 107.
    SpringFontCharacter c_04EB = new SpringFontCharacter('ӫ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(103, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04EB.Character, c_04EB);
    // Left edge 112 = 103 + 5 + 4; spans columns 112 to 117.
    SpringFontCharacter c_04EC = new SpringFontCharacter('Ӭ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(112, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04EC.Character, c_04EC);
    // Left edge 122 = 112 + 6 + 4; spans columns 122 to 127.
    SpringFontCharacter c_04ED = new SpringFontCharacter('ӭ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(122, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04ED.Character, c_04ED);
    // Left edge 132 = 122 + 6 + 4; spans columns 132 to 137.
    SpringFontCharacter c_04EE = new SpringFontCharacter('Ӯ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(132, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04EE.Character, c_04EE);
    // Left edge 142 = 132 + 6 + 4; spans columns 142 to 147.
    SpringFontCharacter c_04EF = new SpringFontCharacter('ӯ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(142, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04EF.Character, c_04EF);
    // Left edge 152 = 142 + 6 + 4; spans columns 152 to 157.
    SpringFontCharacter c_04F0 = new SpringFontCharacter('Ӱ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(152, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04F0.Character, c_04F0);
    // Left edge 162 = 152 + 6 + 4; spans columns 162 to 167.
    SpringFontCharacter c_04F1 = new SpringFontCharacter('ӱ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(162, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04F1.Character, c_04F1);
    // Left edge 172 = 162 + 6 + 4; spans columns 172 to 177.
    SpringFontCharacter c_04F2 = new SpringFontCharacter('Ӳ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(172, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04F2.Character, c_04F2);
    // Left edge 182 = 172 + 6 + 4; spans columns 182 to 187.
    SpringFontCharacter c_04F3 = new SpringFontCharacter('ӳ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(182, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04F3.Character, c_04F3);
    // Left edge 192 = 182 + 6 + 4; spans columns 192 to 196.
    SpringFontCharacter c_04F4 = new SpringFontCharacter('Ӵ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(192, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04F4.Character, c_04F4);
    // Left edge 201 = 192 + 5 + 4; spans columns 201 to 205.
    SpringFontCharacter c_04F5 = new SpringFontCharacter('ӵ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(201, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04F5.Character, c_04F5);
    // Left edge 210 = 201 + 5 + 4; spans columns 210 to 213.
    SpringFontCharacter c_04F6 = new SpringFontCharacter('Ӷ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(210, 289, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04F6.Character, c_04F6);
    // Left edge 218 = 210 + 4 + 4; spans columns 218 to 221.
    SpringFontCharacter c_04F7 = new SpringFontCharacter('ӷ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(218, 289, 4, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04F7.Character, c_04F7);
    // Left edge 226 = 218 + 4 + 4; spans columns 226 to 231.
    SpringFontCharacter c_04F8 = new SpringFontCharacter('Ӹ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(226, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04F8.Character, c_04F8);
    // Left edge 236 = 226 + 6 + 4; spans columns 236 to 241.
    SpringFontCharacter c_04F9 = new SpringFontCharacter('ӹ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(236, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04F9.Character, c_04F9);
    // Left edge 246 = 236 + 6 + 4; spans columns 246 to 250.
    SpringFontCharacter c_04FA = new SpringFontCharacter('Ӻ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(246, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04FA.Character, c_04FA);
    // Left edge 255 = 246 + 5 + 4; spans columns 255 to 259.
    SpringFontCharacter c_04FB = new SpringFontCharacter('ӻ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(255, 289, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04FB.Character, c_04FB);
    // Left edge 264 = 255 + 5 + 4; spans columns 264 to 269.
    SpringFontCharacter c_04FC = new SpringFontCharacter('Ӽ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(264, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04FC.Character, c_04FC);
    // Left edge 274 = 264 + 6 + 4; spans columns 274 to 279.
    SpringFontCharacter c_04FD = new SpringFontCharacter('ӽ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(274, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04FD.Character, c_04FD);
    // Left edge 284 = 274 + 6 + 4; spans columns 284 to 289.
    SpringFontCharacter c_04FE = new SpringFontCharacter('Ӿ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(284, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04FE.Character, c_04FE);
    // Left edge 294 = 284 + 6 + 4; ӿ ends the row at column 299.
    SpringFontCharacter c_04FF = new SpringFontCharacter('ӿ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(294, 289, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_04FF.Character, c_04FF);
    // This row, at y 304, runs from U+0500; Ԁ spans columns 4 to 8.
    SpringFontCharacter c_0500 = new SpringFontCharacter('Ԁ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 304, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0500.Character, c_0500);
    // Left edge 13 = 4 + 5 + 4; spans columns 13 to 17.
    SpringFontCharacter c_0501 = new SpringFontCharacter('ԁ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(13, 304, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0501.Character, c_0501);
    // Left edge 22 = 13 + 5 + 4; width 8 gives columns 22 to 29.
    SpringFontCharacter c_0502 = new SpringFontCharacter('Ԃ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(22, 304, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0502.Character, c_0502);
    // Left edge 34 = 22 + 8 + 4; spans columns 34 to 41.
    SpringFontCharacter c_0503 = new SpringFontCharacter('ԃ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(34, 304, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0503.Character, c_0503);
    // Left edge 46 = 34 + 8 + 4; spans columns 46 to 53.
    SpringFontCharacter c_0504 = new SpringFontCharacter('Ԅ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(46, 304, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0504.Character, c_0504);
    // Left edge 58 = 46 + 8 + 4; spans columns 58 to 65.
    SpringFontCharacter c_0505 = new SpringFontCharacter('ԅ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(58, 304, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0505.Character, c_0505);
    // Left edge 70 = 58 + 8 + 4; spans columns 70 to 75.
    SpringFontCharacter c_0506 = new SpringFontCharacter('Ԇ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(70, 304, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0506.Character, c_0506);
    // Left edge 80 = 70 + 6 + 4; spans columns 80 to 85.
    SpringFontCharacter c_0507 = new SpringFontCharacter('ԇ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(80, 304, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0507.Character, c_0507);
    // Left edge 90 = 80 + 6 + 4; width 8 gives columns 90 to 97.
    SpringFontCharacter c_0508 = new SpringFontCharacter('Ԉ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(90, 304, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0508.Character, c_0508);
    // Left edge 102 = 90 + 8 + 4; spans columns 102 to 109.
    SpringFontCharacter c_0509 = new SpringFontCharacter('ԉ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(102, 304, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0509.Character, c_0509);
    // Left edge 114 = 102 + 8 + 4; spans columns 114 to 121.
    SpringFontCharacter c_050A = new SpringFontCharacter('Ԋ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(114, 304, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_050A.Character, c_050A);
    // Left edge 126 = 114 + 8 + 4; spans columns 126 to 133.
    SpringFontCharacter c_050B = new SpringFontCharacter('ԋ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(126, 304, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_050B.Character, c_050B);
    // Left edge 138 = 126 + 8 + 4; spans columns 138 to 142.
    SpringFontCharacter c_050C = new SpringFontCharacter('Ԍ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(138, 304, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_050C.Character, c_050C);
    // Left edge 147 = 138 + 5 + 4; spans columns 147 to 151.
    SpringFontCharacter c_050D = new SpringFontCharacter('ԍ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(147, 304, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_050D.Character, c_050D);
    // Left edge 156 = 147 + 5 + 4; spans columns 156 to 161.
    SpringFontCharacter c_050E = new SpringFontCharacter('Ԏ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(156, 304, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_050E.Character, c_050E);
    // Left edge 166 = 156 + 6 + 4; spans columns 166 to 171.
    SpringFontCharacter c_050F = new SpringFontCharacter('ԏ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(166, 304, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_050F.Character, c_050F);
    // Left edge 176 = 166 + 6 + 4; spans columns 176 to 180.
    SpringFontCharacter c_0510 = new SpringFontCharacter('Ԑ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(176, 304, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0510.Character, c_0510);
    // Left edge 185 = 176 + 5 + 4; spans columns 185 to 189.
    SpringFontCharacter c_0511 = new SpringFontCharacter('ԑ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(185, 304, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0511.Character, c_0511);
    // Left edge 194 = 185 + 5 + 4; spans columns 194 to 199.
    SpringFontCharacter c_0512 = new SpringFontCharacter('Ԓ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(194, 304, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0512.Character, c_0512);
    // Left edge 204 = 194 + 6 + 4; spans columns 204 to 209.
    SpringFontCharacter c_0513 = new SpringFontCharacter('ԓ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(204, 304, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0513.Character, c_0513);
    // Left edge 214 = 204 + 6 + 4; width 8 gives columns 214 to 221.
    SpringFontCharacter c_0514 = new SpringFontCharacter('Ԕ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(214, 304, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0514.Character, c_0514);
    // Left edge 226 = 214 + 8 + 4; spans columns 226 to 233.
    SpringFontCharacter c_0515 = new SpringFontCharacter('ԕ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(226, 304, 8, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0515.Character, c_0515);
    // Left edge 238 = 226 + 8 + 4; spans columns 238 to 244.
    SpringFontCharacter c_0516 = new SpringFontCharacter('Ԗ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(238, 304, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0516.Character, c_0516);
    // Left edge 249 = 238 + 7 + 4; spans columns 249 to 255.
    SpringFontCharacter c_0517 = new SpringFontCharacter('ԗ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(249, 304, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0517.Character, c_0517);
    // Left edge 260 = 249 + 7 + 4; spans columns 260 to 266.
    SpringFontCharacter c_0518 = new SpringFontCharacter('Ԙ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(260, 304, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0518.Character, c_0518);
    // Left edge 271 = 260 + 7 + 4; spans columns 271 to 277.
    SpringFontCharacter c_0519 = new SpringFontCharacter('ԙ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(271, 304, 7, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0519.Character, c_0519);
    // Left edge 282 = 271 + 7 + 4; spans columns 282 to 286.
    SpringFontCharacter c_051A = new SpringFontCharacter('Ԛ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(282, 304, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_051A.Character, c_051A);
    // Left edge 291 = 282 + 5 + 4; spans columns 291 to 295.
    SpringFontCharacter c_051B = new SpringFontCharacter('ԛ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(291, 304, 5, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_051B.Character, c_051B);
    // Left edge 300 = 291 + 5 + 4; spans columns 300 to 305.
    SpringFontCharacter c_051C = new SpringFontCharacter('Ԝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(300, 304, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_051C.Character, c_051C);
    // Left edge 310 = 300 + 6 + 4; spans columns 310 to 315.
    SpringFontCharacter c_051D = new SpringFontCharacter('ԝ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(310, 304, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_051D.Character, c_051D);
    // Left edge 320 = 310 + 6 + 4; spans columns 320 to 325.
    SpringFontCharacter c_051E = new SpringFontCharacter('Ԟ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(320, 304, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_051E.Character, c_051E);
    // Left edge 330 = 320 + 6 + 4; ԟ ends the row at column 335.
    SpringFontCharacter c_051F = new SpringFontCharacter('ԟ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(330, 304, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_051F.Character, c_051F);
    // The last row, at y 319 = 304 + 15, holds only Ԡ to Ԧ. Ԡ is 9 wide, columns 4 to 12, and its
    // cell reaches row 329, the lowest any entry touches, so the texture needs at least 330 rows.
    SpringFontCharacter c_0520 = new SpringFontCharacter('Ԡ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(4, 319, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0520.Character, c_0520);
    // Left edge 17 = 4 + 9 + 4; spans columns 17 to 25.
    SpringFontCharacter c_0521 = new SpringFontCharacter('ԡ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(17, 319, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0521.Character, c_0521);
    // Left edge 30 = 17 + 9 + 4; spans columns 30 to 38.
    SpringFontCharacter c_0522 = new SpringFontCharacter('Ԣ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(30, 319, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0522.Character, c_0522);
    // Left edge 43 = 30 + 9 + 4; spans columns 43 to 51.
    SpringFontCharacter c_0523 = new SpringFontCharacter('ԣ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(43, 319, 9, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0523.Character, c_0523);
    // Left edge 56 = 43 + 9 + 4; spans columns 56 to 61.
    SpringFontCharacter c_0524 = new SpringFontCharacter('Ԥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(56, 319, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0524.Character, c_0524);
    // Left edge 66 = 56 + 6 + 4; spans columns 66 to 71.
    SpringFontCharacter c_0525 = new SpringFontCharacter('ԥ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(66, 319, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    FontDictionary.Add(c_0525.Character, c_0525);
    // Left edge 76 = 66 + 6 + 4; Ԧ spans columns 76 to 81 and is the final glyph.
    SpringFontCharacter c_0526 = new SpringFontCharacter('Ԧ',
        "Fonts/PixelFontWithRussianWideExcludeEnglish",
        new Rectangle(76, 319, 6, 11),
        CharSet.RussianRareWF,
        0.8f, 0f, -0.5f, 0.25f
        );
    // After this last Add the method has stored 652 entries and returns. It returns nothing, so
    // callers read the results from the dictionary they passed in.
    FontDictionary.Add(c_0526.Character, c_0526);
}
    }
}
