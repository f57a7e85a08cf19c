/*
 * Registers glyphs for code points U+3040 through U+30FE into a character dictionary supplied by
 * the caller, covering the Hiragana block and the Katakana block up to ヾ. The constructor stores
 * the language and the numeric bounds of that range in inherited FontBase fields. CreateFontSet
 * then adds one SpringFontCharacter per code point, each pointing at a cell of the single texture
 * asset "Fonts/hiragana". On that sheet, cells are 18 pixels tall and sit in rows of sixteen
 * consecutive code points, packed left to right one pixel apart, so an entry's row and x position
 * both follow from the entries before it. CreateFontSet keeps no state of its own; all of its
 * effect is on the dictionary passed in, which other font sets may also fill.
 */
using System.Collections.Generic;
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing
{
    /// <summary>
    /// A FontBase subclass that adds only a constructor and one override of CreateFontSet;
    /// everything else it exposes comes from FontBase. The class has no access modifier, so C#
    /// makes it internal to its assembly. Despite the name, the same sheet and the same method also
    /// carry the katakana entries from U+30A0 onward.
    /// </summary>
    class FontSet_Hiragana_Japanese : FontBase
    {
        /// <summary>
        /// Sets three inherited fields and does nothing else. It loads no texture and fills no
        /// dictionary; both wait until CreateFontSet is called with a dictionary.
        /// </summary>
        public FontSet_Hiragana_Japanese()
        {
            // Every entry built in CreateFontSet also passes Language.Japanese, so this field and
            // each glyph's own language argument agree. Changing only one of them would leave the
            // set's language and its glyphs' language out of step.
            languageType = Language.Japanese;	
			startIndex = 12352;
			// 12542 is 0x30FE, the code point of the last entry, 'ヾ'. From 12352 to 12542
			// inclusive is 191 code points, and CreateFontSet adds 191 entries in ascending order,
			// one per code point, so these bounds and the table describe the same contiguous run.
			// Adding or dropping a glyph at either end means moving the matching bound here as
			// well.
			endIndex = 12542;
        }

        /// <summary>
        /// Adds the 191 kana entries to FontDictionary through Dictionary.Add, in ascending code
        /// point order. Add throws ArgumentException when a key is already present. Calling this
        /// twice on one dictionary therefore fails at the first clash, and so does calling it after
        /// another set has added any of these characters; the entries added before the failure stay
        /// in place. A null dictionary throws NullReferenceException at the first Add, before
        /// anything is stored.
        /// </summary>
        public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
		{
			// One local is reused for every entry. Reassigning it after each Add does not change
			// what the dictionary already holds, because the dictionary keeps its own reference or
			// copy of every value it was given.
			SpringFontCharacter character;
			
			// Every entry has the same shape: the character, the texture asset name, its source
			// rectangle on that texture, the language, and three float arguments. The floats are
			// 0.44f, 0f and -0.55f on every line of this method, so changing them for the whole
			// set means editing each line. The rectangle is (x, y, width, height). Height is 18
			// throughout and y selects the row. Here x = 1 and width 7, so the first cell starts
			// one pixel in from the left edge of the sheet.
			character = new SpringFontCharacter('\u3040',"Fonts/hiragana",new Rectangle(1,1,7,18),Language.Japanese,0.44f,0f,-0.55f);
			// The dictionary key is read from the entry's Character property rather than repeated
			// from the literal, so each key and its stored value stay tied to the same object.
			FontDictionary.Add(character.Character,character);
			// x advances by the previous cell's width plus a one-pixel gap. The prior cell starts
			// at 1 with width 7, so this one starts at 1 + 7 + 1 = 9, and the next at 9 + 11 + 1 =
			// 21. Changing one width therefore shifts the x of every later cell in the same row,
			// and the numbers must match how the sheet itself is packed.
			character = new SpringFontCharacter('ぁ',"Fonts/hiragana",new Rectangle(9,1,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('あ',"Fonts/hiragana",new Rectangle(21,1,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぃ',"Fonts/hiragana",new Rectangle(38,1,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('い',"Fonts/hiragana",new Rectangle(50,1,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぅ',"Fonts/hiragana",new Rectangle(67,1,10,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('う',"Fonts/hiragana",new Rectangle(78,1,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぇ',"Fonts/hiragana",new Rectangle(90,1,10,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('え',"Fonts/hiragana",new Rectangle(101,1,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぉ',"Fonts/hiragana",new Rectangle(116,1,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('お',"Fonts/hiragana",new Rectangle(129,1,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// Voiced kana such as が get their own cells next to the plain form rather than being
			// drawn as か plus a mark, so each precomposed code point maps to a separate glyph with
			// its own width (17 for か, 16 for が).
			character = new SpringFontCharacter('か',"Fonts/hiragana",new Rectangle(146,1,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('が',"Fonts/hiragana",new Rectangle(164,1,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('き',"Fonts/hiragana",new Rectangle(181,1,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぎ',"Fonts/hiragana",new Rectangle(196,1,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// く, U+304F, is the sixteenth entry and closes row 0. Its cell ends at x = 213 + 10 =
			// 223.
			character = new SpringFontCharacter('く',"Fonts/hiragana",new Rectangle(213,1,10,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// Row 1 begins here at y = 20, and x resets to 1. Each row is 18 pixels tall plus a
			// one-pixel gap, so row n sits at y = 1 + 19n. Because rows hold sixteen consecutive
			// code points, an entry's row is (code − 12352) / 16 with integer division. For ぐ,
			// U+3050 = 12368, that gives (12368 − 12352) / 16 = 1, so y = 1 + 19 = 20.
			character = new SpringFontCharacter('ぐ',"Fonts/hiragana",new Rectangle(1,20,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('け',"Fonts/hiragana",new Rectangle(16,20,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('げ',"Fonts/hiragana",new Rectangle(33,20,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('こ',"Fonts/hiragana",new Rectangle(51,20,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ご',"Fonts/hiragana",new Rectangle(64,20,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('さ',"Fonts/hiragana",new Rectangle(81,20,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ざ',"Fonts/hiragana",new Rectangle(96,20,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('し',"Fonts/hiragana",new Rectangle(114,20,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('じ',"Fonts/hiragana",new Rectangle(126,20,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('す',"Fonts/hiragana",new Rectangle(139,20,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ず',"Fonts/hiragana",new Rectangle(157,20,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('せ',"Fonts/hiragana",new Rectangle(175,20,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぜ',"Fonts/hiragana",new Rectangle(192,20,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('そ',"Fonts/hiragana",new Rectangle(210,20,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぞ',"Fonts/hiragana",new Rectangle(227,20,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('た',"Fonts/hiragana",new Rectangle(245,20,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// Row 2 starts at だ, U+3060 = 12384. (12384 − 12352) / 16 = 2, and 1 + 19 × 2 = 39.
			character = new SpringFontCharacter('だ',"Fonts/hiragana",new Rectangle(1,39,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ち',"Fonts/hiragana",new Rectangle(18,39,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぢ',"Fonts/hiragana",new Rectangle(35,39,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// Small kana such as っ get narrower cells: 11 pixels here against 14 for つ. Width is
			// given per entry rather than as a fixed advance, so each rectangle's width has to fit
			// the glyph it holds.
			character = new SpringFontCharacter('っ',"Fonts/hiragana",new Rectangle(53,39,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('つ',"Fonts/hiragana",new Rectangle(65,39,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('づ',"Fonts/hiragana",new Rectangle(80,39,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('て',"Fonts/hiragana",new Rectangle(97,39,15,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('で',"Fonts/hiragana",new Rectangle(113,39,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('と',"Fonts/hiragana",new Rectangle(131,39,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ど',"Fonts/hiragana",new Rectangle(143,39,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('な',"Fonts/hiragana",new Rectangle(158,39,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('に',"Fonts/hiragana",new Rectangle(176,39,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぬ',"Fonts/hiragana",new Rectangle(193,39,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ね',"Fonts/hiragana",new Rectangle(210,39,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('の',"Fonts/hiragana",new Rectangle(227,39,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('は',"Fonts/hiragana",new Rectangle(244,39,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// Row 3 starts at ば, U+3070, with y = 1 + 19 × 3 = 58. This row reaches furthest right
			// of any row: み's cell ends at 261 + 17 = 278, the largest right edge in the table, so
			// the sheet must be at least 278 pixels wide for every rectangle to stay inside it.
			character = new SpringFontCharacter('ば',"Fonts/hiragana",new Rectangle(1,58,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぱ',"Fonts/hiragana",new Rectangle(19,58,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ひ',"Fonts/hiragana",new Rectangle(37,58,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('び',"Fonts/hiragana",new Rectangle(54,58,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぴ',"Fonts/hiragana",new Rectangle(71,58,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ふ',"Fonts/hiragana",new Rectangle(88,58,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぶ',"Fonts/hiragana",new Rectangle(105,58,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぷ',"Fonts/hiragana",new Rectangle(122,58,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('へ',"Fonts/hiragana",new Rectangle(139,58,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('べ',"Fonts/hiragana",new Rectangle(157,58,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぺ',"Fonts/hiragana",new Rectangle(175,58,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ほ',"Fonts/hiragana",new Rectangle(193,58,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぼ',"Fonts/hiragana",new Rectangle(210,58,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ぽ',"Fonts/hiragana",new Rectangle(228,58,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ま',"Fonts/hiragana",new Rectangle(246,58,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('み',"Fonts/hiragana",new Rectangle(261,58,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// Row 4, at y = 77, covers U+3080 to U+308F, む through わ.
			character = new SpringFontCharacter('む',"Fonts/hiragana",new Rectangle(1,77,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('め',"Fonts/hiragana",new Rectangle(18,77,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('も',"Fonts/hiragana",new Rectangle(35,77,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ゃ',"Fonts/hiragana",new Rectangle(50,77,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('や',"Fonts/hiragana",new Rectangle(62,77,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// Small ゅ is 12 wide against 16 for ゆ. Across both scripts, the small forms in this
			// table run from 10 to 13 pixels wide.
			character = new SpringFontCharacter('ゅ',"Fonts/hiragana",new Rectangle(79,77,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ゆ',"Fonts/hiragana",new Rectangle(92,77,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ょ',"Fonts/hiragana",new Rectangle(109,77,10,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('よ',"Fonts/hiragana",new Rectangle(120,77,13,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ら',"Fonts/hiragana",new Rectangle(134,77,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('り',"Fonts/hiragana",new Rectangle(147,77,10,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('る',"Fonts/hiragana",new Rectangle(158,77,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('れ',"Fonts/hiragana",new Rectangle(171,77,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ろ',"Fonts/hiragana",new Rectangle(188,77,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ゎ',"Fonts/hiragana",new Rectangle(201,77,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('わ',"Fonts/hiragana",new Rectangle(213,77,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// Row 5, at y = 96, holds the rest of the Hiragana block, U+3090 to U+309F. The block
			// therefore ends exactly at a row boundary, and the katakana that follow begin on a
			// fresh row.
			character = new SpringFontCharacter('ゐ',"Fonts/hiragana",new Rectangle(1,96,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ゑ',"Fonts/hiragana",new Rectangle(18,96,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('を',"Fonts/hiragana",new Rectangle(35,96,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ん',"Fonts/hiragana",new Rectangle(50,96,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// ゔ, ゕ and ゖ at U+3094 to U+3096 are built exactly like the common kana, which keeps
			// every code point of the range in the table.
			character = new SpringFontCharacter('ゔ',"Fonts/hiragana",new Rectangle(67,96,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ゕ',"Fonts/hiragana",new Rectangle(82,96,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ゖ',"Fonts/hiragana",new Rectangle(95,96,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// U+3097 and U+3098 are written as escapes and get narrow 7-pixel cells, like U+3040.
			// They keep the run unbroken between startIndex and endIndex, and the x positions
			// after them depend on their widths: 108 + 7 + 1 = 116, then 116 + 7 + 1 = 124.
			character = new SpringFontCharacter('\u3097',"Fonts/hiragana",new Rectangle(108,96,7,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('\u3098',"Fonts/hiragana",new Rectangle(116,96,7,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// U+3099 and U+309A are the combining voiced and semi-voiced sound marks. Here they
			// get ordinary 13-pixel cells built the same way as every other entry; nothing in this
			// table positions them over the preceding kana.
			character = new SpringFontCharacter('゙',"Fonts/hiragana",new Rectangle(124,96,13,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('゚',"Fonts/hiragana",new Rectangle(138,96,13,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// U+309B and U+309C are the spacing forms of those marks. They have their own narrower
			// 8-pixel cells, separate from the combining pair before them.
			character = new SpringFontCharacter('゛',"Fonts/hiragana",new Rectangle(152,96,8,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('゜',"Fonts/hiragana",new Rectangle(161,96,8,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ゝ',"Fonts/hiragana",new Rectangle(170,96,8,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ゞ',"Fonts/hiragana",new Rectangle(179,96,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// ゟ, U+309F, is the last Hiragana entry and the last cell of row 5, ending at x = 191
			// + 12 = 203.
			character = new SpringFontCharacter('ゟ',"Fonts/hiragana",new Rectangle(191,96,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// The Katakana block starts at U+30A0 = 12448. (12448 − 12352) / 16 = 6, so ゠ opens
			// row 6 at y = 1 + 19 × 6 = 115. It still uses "Fonts/hiragana" and Language.Japanese:
			// the katakana glyphs share the sheet and the language tag with the hiragana.
			character = new SpringFontCharacter('゠',"Fonts/hiragana",new Rectangle(1,115,9,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// From here on, the katakana rows break at the same points as the hiragana rows six
			// rows up. Row 6 ends at ク as row 0 ends at く, and likewise タ and た, ハ and は, ミ and み,
			// ワ and わ, because both blocks align to sixteen-code-point rows. Widths are still set
			// per glyph and do differ: ア and あ are both 16, but エ is 17 where え is 14.
			character = new SpringFontCharacter('ァ',"Fonts/hiragana",new Rectangle(11,115,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ア',"Fonts/hiragana",new Rectangle(23,115,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ィ',"Fonts/hiragana",new Rectangle(40,115,10,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('イ',"Fonts/hiragana",new Rectangle(51,115,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ゥ',"Fonts/hiragana",new Rectangle(66,115,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ウ',"Fonts/hiragana",new Rectangle(78,115,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ェ',"Fonts/hiragana",new Rectangle(93,115,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('エ',"Fonts/hiragana",new Rectangle(105,115,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ォ',"Fonts/hiragana",new Rectangle(123,115,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('オ',"Fonts/hiragana",new Rectangle(135,115,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('カ',"Fonts/hiragana",new Rectangle(152,115,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ガ',"Fonts/hiragana",new Rectangle(169,115,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('キ',"Fonts/hiragana",new Rectangle(187,115,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ギ',"Fonts/hiragana",new Rectangle(204,115,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ク',"Fonts/hiragana",new Rectangle(222,115,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// Row 7 starts at グ, U+30B0 = 12464. (12464 − 12352) / 16 = 7, and 1 + 19 × 7 = 134.
			character = new SpringFontCharacter('グ',"Fonts/hiragana",new Rectangle(1,134,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ケ',"Fonts/hiragana",new Rectangle(18,134,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ゲ',"Fonts/hiragana",new Rectangle(35,134,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('コ',"Fonts/hiragana",new Rectangle(53,134,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ゴ',"Fonts/hiragana",new Rectangle(68,134,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('サ',"Fonts/hiragana",new Rectangle(85,134,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ザ',"Fonts/hiragana",new Rectangle(102,134,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('シ',"Fonts/hiragana",new Rectangle(120,134,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ジ',"Fonts/hiragana",new Rectangle(137,134,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ス',"Fonts/hiragana",new Rectangle(154,134,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ズ',"Fonts/hiragana",new Rectangle(171,134,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('セ',"Fonts/hiragana",new Rectangle(189,134,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ゼ',"Fonts/hiragana",new Rectangle(207,134,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ソ',"Fonts/hiragana",new Rectangle(225,134,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ゾ',"Fonts/hiragana",new Rectangle(240,134,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('タ',"Fonts/hiragana",new Rectangle(258,134,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// Row 8 starts at ダ, U+30C0 = 12480. (12480 − 12352) / 16 = 8, and 1 + 19 × 8 = 153.
			character = new SpringFontCharacter('ダ',"Fonts/hiragana",new Rectangle(1,153,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('チ',"Fonts/hiragana",new Rectangle(18,153,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヂ',"Fonts/hiragana",new Rectangle(36,153,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ッ',"Fonts/hiragana",new Rectangle(54,153,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ツ',"Fonts/hiragana",new Rectangle(66,153,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヅ',"Fonts/hiragana",new Rectangle(81,153,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('テ',"Fonts/hiragana",new Rectangle(99,153,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('デ',"Fonts/hiragana",new Rectangle(116,153,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ト',"Fonts/hiragana",new Rectangle(134,153,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ド',"Fonts/hiragana",new Rectangle(146,153,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ナ',"Fonts/hiragana",new Rectangle(159,153,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ニ',"Fonts/hiragana",new Rectangle(176,153,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヌ',"Fonts/hiragana",new Rectangle(193,153,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ネ',"Fonts/hiragana",new Rectangle(208,153,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ノ',"Fonts/hiragana",new Rectangle(226,153,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ハ',"Fonts/hiragana",new Rectangle(238,153,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// Row 9 starts at バ, U+30D0, at y = 1 + 19 × 9 = 172.
			character = new SpringFontCharacter('バ',"Fonts/hiragana",new Rectangle(1,172,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('パ',"Fonts/hiragana",new Rectangle(18,172,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヒ',"Fonts/hiragana",new Rectangle(35,172,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ビ',"Fonts/hiragana",new Rectangle(48,172,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ピ',"Fonts/hiragana",new Rectangle(63,172,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('フ',"Fonts/hiragana",new Rectangle(80,172,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ブ',"Fonts/hiragana",new Rectangle(95,172,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('プ',"Fonts/hiragana",new Rectangle(113,172,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヘ',"Fonts/hiragana",new Rectangle(131,172,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ベ',"Fonts/hiragana",new Rectangle(149,172,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ペ',"Fonts/hiragana",new Rectangle(167,172,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ホ',"Fonts/hiragana",new Rectangle(185,172,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ボ',"Fonts/hiragana",new Rectangle(203,172,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ポ',"Fonts/hiragana",new Rectangle(221,172,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('マ',"Fonts/hiragana",new Rectangle(239,172,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ミ',"Fonts/hiragana",new Rectangle(256,172,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// Row 10 starts at ム, U+30E0, at y = 1 + 19 × 10 = 191.
			character = new SpringFontCharacter('ム',"Fonts/hiragana",new Rectangle(1,191,15,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('メ',"Fonts/hiragana",new Rectangle(17,191,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('モ',"Fonts/hiragana",new Rectangle(34,191,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ャ',"Fonts/hiragana",new Rectangle(52,191,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヤ',"Fonts/hiragana",new Rectangle(64,191,15,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ュ',"Fonts/hiragana",new Rectangle(80,191,13,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ユ',"Fonts/hiragana",new Rectangle(94,191,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ョ',"Fonts/hiragana",new Rectangle(112,191,10,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヨ',"Fonts/hiragana",new Rectangle(123,191,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ラ',"Fonts/hiragana",new Rectangle(136,191,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('リ',"Fonts/hiragana",new Rectangle(151,191,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ル',"Fonts/hiragana",new Rectangle(163,191,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('レ',"Fonts/hiragana",new Rectangle(180,191,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ロ',"Fonts/hiragana",new Rectangle(193,191,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヮ',"Fonts/hiragana",new Rectangle(208,191,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ワ',"Fonts/hiragana",new Rectangle(220,191,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// Row 11 starts at ヰ, U+30F0, at y = 1 + 19 × 11 = 210. It is the only row with
			// fifteen entries instead of sixteen, because the table stops at U+30FE.
			character = new SpringFontCharacter('ヰ',"Fonts/hiragana",new Rectangle(1,210,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヱ',"Fonts/hiragana",new Rectangle(18,210,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヲ',"Fonts/hiragana",new Rectangle(35,210,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ン',"Fonts/hiragana",new Rectangle(48,210,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヴ',"Fonts/hiragana",new Rectangle(63,210,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヵ',"Fonts/hiragana",new Rectangle(80,210,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヶ',"Fonts/hiragana",new Rectangle(92,210,11,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// ヷ through ヺ are precomposed voiced forms like ガ or バ, and each has its own 16- or
			// 17-pixel cell.
			character = new SpringFontCharacter('ヷ',"Fonts/hiragana",new Rectangle(104,210,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヸ',"Fonts/hiragana",new Rectangle(122,210,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヹ',"Fonts/hiragana",new Rectangle(140,210,17,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヺ',"Fonts/hiragana",new Rectangle(158,210,16,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// ・ and ー are stored on this same sheet and tagged Japanese like every other entry. ・
			// has the narrowest cell in the table, 5 pixels, so ー starts at 175 + 5 + 1 = 181.
			character = new SpringFontCharacter('・',"Fonts/hiragana",new Rectangle(175,210,5,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ー',"Fonts/hiragana",new Rectangle(181,210,14,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			character = new SpringFontCharacter('ヽ',"Fonts/hiragana",new Rectangle(196,210,7,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
			// ヾ, U+30FE = 12542, is the last entry and matches endIndex. (12542 − 12352) / 16 = 11
			// gives row 11 and y = 210, and its cell ends at 204 + 12 = 216. Once this Add
			// returns, the method has added all 191 entries.
			character = new SpringFontCharacter('ヾ',"Fonts/hiragana",new Rectangle(204,210,12,18),Language.Japanese,0.44f,0f,-0.55f);
			FontDictionary.Add(character.Character,character);
        }
	}
}
