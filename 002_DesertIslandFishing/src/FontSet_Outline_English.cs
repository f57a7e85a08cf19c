/*
 * Builds the glyph table for an outlined pixel font. It adds one SpringFontCharacter per character
 * to a dictionary the caller passes in, keyed by the glyph's Character property. Each glyph pairs
 * a character with a source rectangle on one texture, so a lookup by character gives the region of
 * the sheet to draw. The constructor sets the character set and a start and end index up front.
 * CreateFontSet then fills the dictionary in one pass of 102 Add calls, covering code points 32
 * through 127 and 160 through 165. CreateFontSet reads and writes no field of the object, so the
 * dictionary is its only output.
 */
using SEngine;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing
{
	/// <summary>
	/// Derives from FontBase and declares no fields of its own. CharacterSet, startIndex and
	/// endIndex, assigned in the constructor, come from up the base type chain. The constructor's
	/// range matches the first and last characters that CreateFontSet adds, so editing either side
	/// means checking the other.
	/// </summary>
	class FontSet_Outline_English : FontBase
	{
		/// <summary>
		/// Adds entries with Dictionary.Add, which throws ArgumentException when a key is already
		/// present. The target must therefore hold none of these 102 characters, and this method
		/// cannot run twice on the same dictionary. If Add throws partway, the entries added before
		/// it stay in the dictionary. A null dictionary fails at the first Add, after the first
		/// glyph object has already been built.
		/// </summary>
		public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
		{
			// One local is reused for every glyph. Each line builds a new object, adds its
			// reference to the dictionary, and only then overwrites the local, so no two entries
			// share an object.
			SpringFontCharacter tempFontCharacter;

			// The sheet is a grid of rows 31 pixels tall, with the first row at y = 10. Within a
			// row, each cell starts 8 pixels after the previous cell ends. For example, ' ' spans
			// x 10..22, so '!' starts at 10 + 13 + 8 = 31, and '"' starts at 31 + 10 + 8 = 49.
			// Widths come only in 10, 13, 16, 19 or 22, so a new glyph placed after the last one
			// in a row starts at x + width + 8. Apart from the character and its rectangle, every
			// glyph passes the same texture, CharSet.English and the same four float values.
			tempFontCharacter = new SpringFontCharacter(' ', "Fonts/RevisedPixelFontOutline", new Rectangle(10, 10, 13, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// At 10 pixels wide, '!' is one of the narrowest cells. Because each cell's x depends
			// on every cell before it in the row, changing any width here moves every later glyph
			// in the same row by the same amount, and all their rectangles must be edited
			// together.
			tempFontCharacter = new SpringFontCharacter('!', "Fonts/RevisedPixelFontOutline", new Rectangle(31, 10, 10, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('"', "Fonts/RevisedPixelFontOutline", new Rectangle(49, 10, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// '"' starts at 49 and is 16 wide, so '#' starts at 49 + 16 + 8 = 73. '#' is 22 wide,
			// so '$' starts at 73 + 22 + 8 = 103.
			tempFontCharacter = new SpringFontCharacter('#', "Fonts/RevisedPixelFontOutline", new Rectangle(73, 10, 22, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('$', "Fonts/RevisedPixelFontOutline", new Rectangle(103, 10, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('%', "Fonts/RevisedPixelFontOutline", new Rectangle(130, 10, 22, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('&', "Fonts/RevisedPixelFontOutline", new Rectangle(160, 10, 22, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// The apostrophe has to be written with a backslash escape inside a char literal. Its
			// width of 10 puts '(' at 190 + 10 + 8 = 208.
			tempFontCharacter = new SpringFontCharacter('\'', "Fonts/RevisedPixelFontOutline", new Rectangle(190, 10, 10, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('(', "Fonts/RevisedPixelFontOutline", new Rectangle(208, 10, 13, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter(')', "Fonts/RevisedPixelFontOutline", new Rectangle(229, 10, 13, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('*', "Fonts/RevisedPixelFontOutline", new Rectangle(250, 10, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('+', "Fonts/RevisedPixelFontOutline", new Rectangle(274, 10, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter(',', "Fonts/RevisedPixelFontOutline", new Rectangle(298, 10, 13, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('-', "Fonts/RevisedPixelFontOutline", new Rectangle(319, 10, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('.', "Fonts/RevisedPixelFontOutline", new Rectangle(343, 10, 10, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// '/' closes the first row, which holds the 16 code points 32 to 47. This cell spans x
			// 361 to 383. Rows break after every 16 code points, not when the x position grows
			// large.
			tempFontCharacter = new SpringFontCharacter('/', "Fonts/RevisedPixelFontOutline", new Rectangle(361, 10, 22, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// '0' opens the second row, which holds code points 48 to 63. Rows sit 8 pixels apart
			// just as cells do, so y = 10 + 31 + 8 = 49, and x starts again at 10.
			tempFontCharacter = new SpringFontCharacter('0', "Fonts/RevisedPixelFontOutline", new Rectangle(10, 49, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('1', "Fonts/RevisedPixelFontOutline", new Rectangle(37, 49, 13, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// The digits '2' through '9' are all 19 wide, so they sit exactly 19 + 8 = 27 pixels
			// apart: 58, 85, 112, and so on up to 247.
			tempFontCharacter = new SpringFontCharacter('2', "Fonts/RevisedPixelFontOutline", new Rectangle(58, 49, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('3', "Fonts/RevisedPixelFontOutline", new Rectangle(85, 49, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('4', "Fonts/RevisedPixelFontOutline", new Rectangle(112, 49, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('5', "Fonts/RevisedPixelFontOutline", new Rectangle(139, 49, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('6', "Fonts/RevisedPixelFontOutline", new Rectangle(166, 49, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('7', "Fonts/RevisedPixelFontOutline", new Rectangle(193, 49, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('8', "Fonts/RevisedPixelFontOutline", new Rectangle(220, 49, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('9', "Fonts/RevisedPixelFontOutline", new Rectangle(247, 49, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// ':' and ';' are both 10 wide, so ';' starts at 274 + 10 + 8 = 292 and '<' at 292 +
			// 10 + 8 = 310.
			tempFontCharacter = new SpringFontCharacter(':', "Fonts/RevisedPixelFontOutline", new Rectangle(274, 49, 10, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter(';', "Fonts/RevisedPixelFontOutline", new Rectangle(292, 49, 10, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('<', "Fonts/RevisedPixelFontOutline", new Rectangle(310, 49, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('=', "Fonts/RevisedPixelFontOutline", new Rectangle(334, 49, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('>', "Fonts/RevisedPixelFontOutline", new Rectangle(358, 49, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// '?' ends the second row at x 382 + 19 = 401.
			tempFontCharacter = new SpringFontCharacter('?', "Fonts/RevisedPixelFontOutline", new Rectangle(382, 49, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// Third row, y = 49 + 39 = 88, holding code points 64 to 79. '@' is 22 wide, so 'A'
			// starts at 10 + 22 + 8 = 40, not at the 37 that the 19-wide '0' gave '1' in the row
			// above.
			tempFontCharacter = new SpringFontCharacter('@', "Fonts/RevisedPixelFontOutline", new Rectangle(10, 88, 22, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('A', "Fonts/RevisedPixelFontOutline", new Rectangle(40, 88, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('B', "Fonts/RevisedPixelFontOutline", new Rectangle(67, 88, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('C', "Fonts/RevisedPixelFontOutline", new Rectangle(94, 88, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('D', "Fonts/RevisedPixelFontOutline", new Rectangle(118, 88, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('E', "Fonts/RevisedPixelFontOutline", new Rectangle(145, 88, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('F', "Fonts/RevisedPixelFontOutline", new Rectangle(169, 88, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('G', "Fonts/RevisedPixelFontOutline", new Rectangle(193, 88, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('H', "Fonts/RevisedPixelFontOutline", new Rectangle(220, 88, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('I', "Fonts/RevisedPixelFontOutline", new Rectangle(247, 88, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('J', "Fonts/RevisedPixelFontOutline", new Rectangle(271, 88, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('K', "Fonts/RevisedPixelFontOutline", new Rectangle(298, 88, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('L', "Fonts/RevisedPixelFontOutline", new Rectangle(325, 88, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// 'M' is 22 wide, which pushes 'N' to 349 + 22 + 8 = 379.
			tempFontCharacter = new SpringFontCharacter('M', "Fonts/RevisedPixelFontOutline", new Rectangle(349, 88, 22, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('N', "Fonts/RevisedPixelFontOutline", new Rectangle(379, 88, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// 'O' spans x 406 to 425, the furthest right that any cell in this table reaches.
			tempFontCharacter = new SpringFontCharacter('O', "Fonts/RevisedPixelFontOutline", new Rectangle(406, 88, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// Fourth row, y = 127, holding code points 80 to 95. The 19-wide 'P', 'Q' and 'R' put
			// 'S' at 10 + 3 × 27 = 91.
			tempFontCharacter = new SpringFontCharacter('P', "Fonts/RevisedPixelFontOutline", new Rectangle(10, 127, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('Q', "Fonts/RevisedPixelFontOutline", new Rectangle(37, 127, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('R', "Fonts/RevisedPixelFontOutline", new Rectangle(64, 127, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('S', "Fonts/RevisedPixelFontOutline", new Rectangle(91, 127, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('T', "Fonts/RevisedPixelFontOutline", new Rectangle(118, 127, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('U', "Fonts/RevisedPixelFontOutline", new Rectangle(142, 127, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('V', "Fonts/RevisedPixelFontOutline", new Rectangle(169, 127, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// 'W' is 22 wide, so 'X' starts at 196 + 22 + 8 = 226.
			tempFontCharacter = new SpringFontCharacter('W', "Fonts/RevisedPixelFontOutline", new Rectangle(196, 127, 22, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('X', "Fonts/RevisedPixelFontOutline", new Rectangle(226, 127, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('Y', "Fonts/RevisedPixelFontOutline", new Rectangle(253, 127, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('Z', "Fonts/RevisedPixelFontOutline", new Rectangle(280, 127, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('[', "Fonts/RevisedPixelFontOutline", new Rectangle(304, 127, 13, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// The backslash character needs its own backslash escape in the char literal. Its
			// 22-pixel cell puts ']' at 325 + 22 + 8 = 355.
			tempFontCharacter = new SpringFontCharacter('\\', "Fonts/RevisedPixelFontOutline", new Rectangle(325, 127, 22, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter(']', "Fonts/RevisedPixelFontOutline", new Rectangle(355, 127, 13, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('^', "Fonts/RevisedPixelFontOutline", new Rectangle(376, 127, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// '_' ends the fourth row at x 400 + 19 = 419.
			tempFontCharacter = new SpringFontCharacter('_', "Fonts/RevisedPixelFontOutline", new Rectangle(400, 127, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// Fifth row, y = 166, holding code points 96 to 111. '`' is 13 wide, so 'a' starts at
			// 10 + 13 + 8 = 31.
			tempFontCharacter = new SpringFontCharacter('`', "Fonts/RevisedPixelFontOutline", new Rectangle(10, 166, 13, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('a', "Fonts/RevisedPixelFontOutline", new Rectangle(31, 166, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('b', "Fonts/RevisedPixelFontOutline", new Rectangle(58, 166, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('c', "Fonts/RevisedPixelFontOutline", new Rectangle(85, 166, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('d', "Fonts/RevisedPixelFontOutline", new Rectangle(109, 166, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('e', "Fonts/RevisedPixelFontOutline", new Rectangle(136, 166, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('f', "Fonts/RevisedPixelFontOutline", new Rectangle(163, 166, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('g', "Fonts/RevisedPixelFontOutline", new Rectangle(187, 166, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('h', "Fonts/RevisedPixelFontOutline", new Rectangle(214, 166, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// 'i' is 10 wide, the same as the narrow punctuation, so 'j' starts at 241 + 10 + 8 =
			// 259. 'l' below has the same width.
			tempFontCharacter = new SpringFontCharacter('i', "Fonts/RevisedPixelFontOutline", new Rectangle(241, 166, 10, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('j', "Fonts/RevisedPixelFontOutline", new Rectangle(259, 166, 13, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('k', "Fonts/RevisedPixelFontOutline", new Rectangle(280, 166, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('l', "Fonts/RevisedPixelFontOutline", new Rectangle(307, 166, 10, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// 'm' and 'w' are the only lowercase letters 22 pixels wide. The rest of the lowercase
			// letters are 10, 13, 16 or 19 wide.
			tempFontCharacter = new SpringFontCharacter('m', "Fonts/RevisedPixelFontOutline", new Rectangle(325, 166, 22, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('n', "Fonts/RevisedPixelFontOutline", new Rectangle(355, 166, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('o', "Fonts/RevisedPixelFontOutline", new Rectangle(382, 166, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// Sixth row, y = 205, holding code points 112 to 127.
			tempFontCharacter = new SpringFontCharacter('p', "Fonts/RevisedPixelFontOutline", new Rectangle(10, 205, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('q', "Fonts/RevisedPixelFontOutline", new Rectangle(37, 205, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// 'r' is 16 wide, so 's' starts at 64 + 16 + 8 = 88. That is three pixels left of
			// where 'S' sits in the row above, so same-position letters do not line up between
			// rows.
			tempFontCharacter = new SpringFontCharacter('r', "Fonts/RevisedPixelFontOutline", new Rectangle(64, 205, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('s', "Fonts/RevisedPixelFontOutline", new Rectangle(88, 205, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('t', "Fonts/RevisedPixelFontOutline", new Rectangle(115, 205, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('u', "Fonts/RevisedPixelFontOutline", new Rectangle(139, 205, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('v', "Fonts/RevisedPixelFontOutline", new Rectangle(166, 205, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('w', "Fonts/RevisedPixelFontOutline", new Rectangle(193, 205, 22, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('x', "Fonts/RevisedPixelFontOutline", new Rectangle(223, 205, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('y', "Fonts/RevisedPixelFontOutline", new Rectangle(247, 205, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('z', "Fonts/RevisedPixelFontOutline", new Rectangle(274, 205, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('{', "Fonts/RevisedPixelFontOutline", new Rectangle(301, 205, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// '|' is 10 wide, so '}' starts at 325 + 10 + 8 = 343.
			tempFontCharacter = new SpringFontCharacter('|', "Fonts/RevisedPixelFontOutline", new Rectangle(325, 205, 10, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('}', "Fonts/RevisedPixelFontOutline", new Rectangle(343, 205, 16, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('~', "Fonts/RevisedPixelFontOutline", new Rectangle(367, 205, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// This character is code point 127. It is written as an escape because it has no
			// printable form, yet it still gets a 13-pixel cell at x 394, which ends the sixth row
			// at 407.
			tempFontCharacter = new SpringFontCharacter('\u007F', "Fonts/RevisedPixelFontOutline", new Rectangle(394, 205, 13, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// The seventh row, y = 205 + 39 = 244, jumps from code point 127 to 160, so the
			// dictionary holds no key for 128 through 159. The no-break space is escaped like 127
			// and has the same 13-pixel width as ' '.
			tempFontCharacter = new SpringFontCharacter('\u00A0',"Fonts/RevisedPixelFontOutline", new Rectangle(10, 244, 13, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('¡', "Fonts/RevisedPixelFontOutline", new Rectangle(31, 244, 10, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// The seventh row keeps the same spacing. '¡' is 10 wide, so '¢' starts at 31 + 10 + 8
			// = 49, and '£' at 49 + 19 + 8 = 76.
			tempFontCharacter = new SpringFontCharacter('¢', "Fonts/RevisedPixelFontOutline", new Rectangle(49, 244, 19, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// '£', '¤' and '¥' are all 22 wide, so each starts 30 pixels after the one before: 76,
			// 106, 136.
			tempFontCharacter = new SpringFontCharacter('£', "Fonts/RevisedPixelFontOutline", new Rectangle(76, 244, 22, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			tempFontCharacter = new SpringFontCharacter('¤', "Fonts/RevisedPixelFontOutline", new Rectangle(106, 244, 22, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
			// '¥', code point 165, is the last entry and ends at x 136 + 22 = 158. The seventh row
			// holds only these 6 glyphs, code points 160 to 165.
			tempFontCharacter = new SpringFontCharacter('¥', "Fonts/RevisedPixelFontOutline", new Rectangle(136, 244, 22, 31), CharSet.English, 1f, 0f, -0.5f, 0f);  FontDictionary.Add(tempFontCharacter.Character, tempFontCharacter);
		}

		/// <summary>
		/// The CharacterSet set here is the same CharSet.English passed for every glyph in
		/// CreateFontSet.
		/// </summary>
		public FontSet_Outline_English()
		{
			CharacterSet = CharSet.English;
			// 32 is the code point of ' ', the first character that CreateFontSet adds.
			startIndex = 32;
			// 165 is the code point of '¥', the last character added. The range 32 to 165 spans
			// 134 code points, while CreateFontSet adds 102 glyphs. The 32 code points from 128 to
			// 159 fall inside the range with no entry.
			endIndex = 165;
		}
	}
}
