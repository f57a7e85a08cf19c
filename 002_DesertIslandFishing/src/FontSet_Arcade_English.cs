/*
 * Builds the glyph table for a bitmap font. CreateFontSet fills a dictionary that the caller
 * supplies, adding one SpringFontCharacter for each printable ASCII character. Each entry points
 * at a rectangle in the Fonts/ArcadeFont texture. The constructor records the English character
 * set and the code range 32 to 126, which matches exactly the characters the method adds. The
 * class keeps no glyph state of its own. The caller owns the dictionary and has to run
 * CreateFontSet on it before any character can be looked up.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing
{
	/// <summary>
	/// Derives from FontBase and supplies its glyph table through the CreateFontSet override. The
	/// CharacterSet, startIndex and endIndex fields it sets are inherited from that base.
	/// </summary>
	class FontSet_Arcade_English : FontBase
	{
		/// <summary>
		/// Adds 95 entries, one for every character from ' ' (32) to '~' (126) in ASCII order,
		/// keyed by each entry's Character. Dictionary.Add throws ArgumentException on a key that
		/// is already present. So a dictionary that already holds any of these characters, or a
		/// second call on the same dictionary, fails partway and keeps the entries added before the
		/// clash. A null dictionary fails on the first Add.
		/// </summary>
		public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
		{
			// One variable is reused for every glyph. Each entry is built, then added under its
			// own Character field, so the key and the stored character cannot differ.
			SpringFontCharacter temp;
	
			// Rectangle arguments are x, y, width, height in texture pixels. The trailing four
			// floats are identical for every glyph in this set, so only the character and the
			// rectangle vary from entry to entry.
			temp = new SpringFontCharacter(' ', "Fonts/ArcadeFont", new Rectangle(8, 8, 8, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// Within a row, each glyph usually starts 6 pixels after the previous one ends. For
			// example, '"' starts at 39 because '!' spans 23 to 33. Moving one glyph's x or width
			// in the texture means shifting the rest of that row here to match.
			temp = new SpringFontCharacter('!', "Fonts/ArcadeFont", new Rectangle(23, 8, 10, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('"', "Fonts/ArcadeFont", new Rectangle(39, 8, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('#', "Fonts/ArcadeFont", new Rectangle(63, 8, 24, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('$', "Fonts/ArcadeFont", new Rectangle(93, 8, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('%', "Fonts/ArcadeFont", new Rectangle(120, 8, 26, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('&', "Fonts/ArcadeFont", new Rectangle(152, 8, 26, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// The escaped quote is the apostrophe character itself. It is kept distinct from '`',
			// which sits at the start of the fifth row.
			temp = new SpringFontCharacter('\'', "Fonts/ArcadeFont", new Rectangle(184, 8, 10, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('(', "Fonts/ArcadeFont", new Rectangle(200, 8, 13, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter(')', "Fonts/ArcadeFont", new Rectangle(219, 8, 13, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('*', "Fonts/ArcadeFont", new Rectangle(238, 8, 24, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('+', "Fonts/ArcadeFont", new Rectangle(268, 8, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter(',', "Fonts/ArcadeFont", new Rectangle(295, 8, 10, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('-', "Fonts/ArcadeFont", new Rectangle(311, 8, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('.', "Fonts/ArcadeFont", new Rectangle(335, 8, 10, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// '/' closes the first row of 16 glyphs (codes 32 to 47), all at y = 8.
			temp = new SpringFontCharacter('/', "Fonts/ArcadeFont", new Rectangle(351, 8, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// The second row starts at y = 56, 48 pixels below the first. Every glyph is 42 pixels
			// tall, which leaves a 6 pixel band between rows. This row starts at x = 7 rather than
			// 8.
			temp = new SpringFontCharacter('0', "Fonts/ArcadeFont", new Rectangle(7, 56, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// Digits '0' and '2' through '9' are 18 wide, while '1' is 13. So digit strings do not
			// line up in columns unless the drawing code pads them.
			temp = new SpringFontCharacter('1', "Fonts/ArcadeFont", new Rectangle(31, 56, 13, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('2', "Fonts/ArcadeFont", new Rectangle(50, 56, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('3', "Fonts/ArcadeFont", new Rectangle(74, 56, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('4', "Fonts/ArcadeFont", new Rectangle(98, 56, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('5', "Fonts/ArcadeFont", new Rectangle(122, 56, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('6', "Fonts/ArcadeFont", new Rectangle(146, 56, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('7', "Fonts/ArcadeFont", new Rectangle(170, 56, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('8', "Fonts/ArcadeFont", new Rectangle(194, 56, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('9', "Fonts/ArcadeFont", new Rectangle(218, 56, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// ':' and ';' use the narrowest width in the set, 10 pixels, shared with '!', ',',
			// '.', 'I', 'i', 'l' and '|'.
			temp = new SpringFontCharacter(':', "Fonts/ArcadeFont", new Rectangle(242, 56, 10, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter(';', "Fonts/ArcadeFont", new Rectangle(258, 56, 10, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('<', "Fonts/ArcadeFont", new Rectangle(274, 56, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('=', "Fonts/ArcadeFont", new Rectangle(301, 56, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('>', "Fonts/ArcadeFont", new Rectangle(325, 56, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// '?' ends the second row, covering codes 48 to 63, 16 glyphs in all.
			temp = new SpringFontCharacter('?', "Fonts/ArcadeFont", new Rectangle(352, 56, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// Third row at y = 104, holding '@' through 'O' (codes 64 to 79).
			temp = new SpringFontCharacter('@', "Fonts/ArcadeFont", new Rectangle(7, 104, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// Worked spacing: '@' spans 7 to 28, and adding the 6 pixel gap gives 'A' its x of 34.
			temp = new SpringFontCharacter('A', "Fonts/ArcadeFont", new Rectangle(34, 104, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('B', "Fonts/ArcadeFont", new Rectangle(61, 104, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('C', "Fonts/ArcadeFont", new Rectangle(88, 104, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('D', "Fonts/ArcadeFont", new Rectangle(115, 104, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('E', "Fonts/ArcadeFont", new Rectangle(142, 104, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('F', "Fonts/ArcadeFont", new Rectangle(166, 104, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('G', "Fonts/ArcadeFont", new Rectangle(190, 104, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('H', "Fonts/ArcadeFont", new Rectangle(217, 104, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// 'I' is 10 wide, against 21 for most capitals. This makes the text proportional
			// rather than fixed-width.
			temp = new SpringFontCharacter('I', "Fonts/ArcadeFont", new Rectangle(244, 104, 10, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('J', "Fonts/ArcadeFont", new Rectangle(260, 104, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('K', "Fonts/ArcadeFont", new Rectangle(287, 104, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('L', "Fonts/ArcadeFont", new Rectangle(314, 104, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// At 32 pixels, 'M' is the widest glyph in the set. The next letter 'N' starts at 338
			// + 32 + 6 = 376.
			temp = new SpringFontCharacter('M', "Fonts/ArcadeFont", new Rectangle(338, 104, 32, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('N', "Fonts/ArcadeFont", new Rectangle(376, 104, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// 'O' spans 403 to 424, the furthest right edge of any rectangle here. The texture has
			// to be at least that wide for this row to sample correctly.
			temp = new SpringFontCharacter('O', "Fonts/ArcadeFont", new Rectangle(403, 104, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// Fourth row at y = 152, holding 'P' through '_' (codes 80 to 95).
			temp = new SpringFontCharacter('P', "Fonts/ArcadeFont", new Rectangle(7, 152, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// 'Q' is 20 wide, one less than its neighbours. 'R' therefore starts at 34 + 20 + 6 =
			// 60, not 61.
			temp = new SpringFontCharacter('Q', "Fonts/ArcadeFont", new Rectangle(34, 152, 20, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('R', "Fonts/ArcadeFont", new Rectangle(60, 152, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('S', "Fonts/ArcadeFont", new Rectangle(87, 152, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('T', "Fonts/ArcadeFont", new Rectangle(114, 152, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('U', "Fonts/ArcadeFont", new Rectangle(141, 152, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('V', "Fonts/ArcadeFont", new Rectangle(168, 152, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('W', "Fonts/ArcadeFont", new Rectangle(195, 152, 26, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('X', "Fonts/ArcadeFont", new Rectangle(227, 152, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('Y', "Fonts/ArcadeFont", new Rectangle(254, 152, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('Z', "Fonts/ArcadeFont", new Rectangle(281, 152, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('[', "Fonts/ArcadeFont", new Rectangle(308, 152, 13, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// The escaped backslash is the single backslash character (code 92), placed between
			// the two square brackets.
			temp = new SpringFontCharacter('\\', "Fonts/ArcadeFont", new Rectangle(327, 152, 21, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter(']', "Fonts/ArcadeFont", new Rectangle(354, 152, 13, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('^', "Fonts/ArcadeFont", new Rectangle(373, 152, 24, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// '_' ends the fourth row at x = 403, lining up with 'O' in the row above.
			temp = new SpringFontCharacter('_', "Fonts/ArcadeFont", new Rectangle(403, 152, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// Fifth row at y = 200, holding '`' through 'o' (codes 96 to 111).
			temp = new SpringFontCharacter('`', "Fonts/ArcadeFont", new Rectangle(7, 200, 13, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// Lower-case letters are mostly 18 wide, narrower than the 21-pixel capitals.
			temp = new SpringFontCharacter('a', "Fonts/ArcadeFont", new Rectangle(26, 200, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('b', "Fonts/ArcadeFont", new Rectangle(50, 200, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('c', "Fonts/ArcadeFont", new Rectangle(74, 200, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('d', "Fonts/ArcadeFont", new Rectangle(98, 200, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('e', "Fonts/ArcadeFont", new Rectangle(122, 200, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// 'f' is 16 wide, so 'g' starts at 146 + 16 + 6 = 168 rather than the 170 an 18-wide
			// 'f' would give.
			temp = new SpringFontCharacter('f', "Fonts/ArcadeFont", new Rectangle(146, 200, 16, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('g', "Fonts/ArcadeFont", new Rectangle(168, 200, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('h', "Fonts/ArcadeFont", new Rectangle(192, 200, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('i', "Fonts/ArcadeFont", new Rectangle(216, 200, 10, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('j', "Fonts/ArcadeFont", new Rectangle(232, 200, 13, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('k', "Fonts/ArcadeFont", new Rectangle(251, 200, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('l', "Fonts/ArcadeFont", new Rectangle(275, 200, 10, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// 'm' and 'w' are 26 wide, matching 'W', '%' and '&'.
			temp = new SpringFontCharacter('m', "Fonts/ArcadeFont", new Rectangle(291, 200, 26, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('n', "Fonts/ArcadeFont", new Rectangle(323, 200, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('o', "Fonts/ArcadeFont", new Rectangle(347, 200, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// Sixth and last row at y = 248, holding 'p' through '~' (codes 112 to 126). It has 15
			// glyphs, one fewer than the other rows, because the range stops at '~'.
			temp = new SpringFontCharacter('p', "Fonts/ArcadeFont", new Rectangle(7, 248, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('q', "Fonts/ArcadeFont", new Rectangle(31, 248, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// 'r' and 't' are 16 wide, so the x values after them run 2 pixels behind a uniform
			// 18-pixel step.
			temp = new SpringFontCharacter('r', "Fonts/ArcadeFont", new Rectangle(55, 248, 16, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('s', "Fonts/ArcadeFont", new Rectangle(77, 248, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('t', "Fonts/ArcadeFont", new Rectangle(101, 248, 16, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('u', "Fonts/ArcadeFont", new Rectangle(123, 248, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('v', "Fonts/ArcadeFont", new Rectangle(147, 248, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('w', "Fonts/ArcadeFont", new Rectangle(171, 248, 26, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('x', "Fonts/ArcadeFont", new Rectangle(203, 248, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('y', "Fonts/ArcadeFont", new Rectangle(227, 248, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('z', "Fonts/ArcadeFont", new Rectangle(251, 248, 18, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// The braces are 16 wide and the square brackets 13. Each bracket pair uses the same
			// width for its opening and closing glyph.
			temp = new SpringFontCharacter('{', "Fonts/ArcadeFont", new Rectangle(275, 248, 16, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('|', "Fonts/ArcadeFont", new Rectangle(297, 248, 10, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			temp = new SpringFontCharacter('}', "Fonts/ArcadeFont", new Rectangle(313, 248, 16, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
	
			// '~' is the last entry and matches endIndex = 126. A character added beyond it would
			// also need a wider range in the constructor.
			temp = new SpringFontCharacter('~', "Fonts/ArcadeFont", new Rectangle(335, 248, 26, 42), CharSet.English, 1.0f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(temp.Character, temp);
		}
		
		/// <summary>
		/// Only sets the inherited range fields; no glyphs are created here. The dictionary stays
		/// empty until CreateFontSet is called separately.
		/// </summary>
		public FontSet_Arcade_English()
		{
			// Same CharSet value that every glyph entry in CreateFontSet is tagged with.
			CharacterSet = CharSet.English;
			// 32 is the code of ' ', the first character CreateFontSet adds.
			startIndex = 32;
			// 126 is the code of '~', the last character added. With startIndex this gives an
			// inclusive range of 95 codes, one per dictionary entry.
			endIndex = 126;
		}
	}
}
