/*
 * Registers one glyph per supported character of an English pixel font in a dictionary the caller
 * supplies. Each char maps to a SpringFontCharacter that names the shared font texture and the
 * pixel rectangle its glyph occupies. The constructor sets the inherited CharacterSet to
 * CharSet.English and records the code range 32 to 165. Because CreateFontSet is an instance
 * method, that CharacterSet value is already in place when every glyph is built from it.
 * CreateFontSet walks the texture atlas row by row in character-code order, from the space
 * character to the yen sign. Every glyph gets the same texture path, vertical offset and remaining
 * constructor arguments; only the character and its rectangle vary.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
namespace DesertIslandFishing
{
    /// <summary>
    /// The English font set
    /// </summary>
    class FontSet_English : FontBase
    {
         
        /// <summary>
        /// Adds 102 entries: codes 32 through 127 (96 characters) and 160 through 165 (6
        /// characters). It uses Dictionary.Add, which throws ArgumentException when a key already
        /// exists. So a dictionary that already holds any of these characters, or a second call
        /// with the same dictionary, fails partway through. The entries added before the duplicate
        /// stay in the dictionary. A null dictionary throws at the first Add.
        /// </summary>
        public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
        {
            // Every glyph reads from this one texture path, so the atlas image and the rectangles
            // below must change together. The rectangles reach x 141 (the right edge of 'O') and y
            // 91 (the bottom of the last row), so the image must be at least that large. Moving a
            // glyph in the image without updating its rectangle draws the wrong pixels.
            const string FONT_TEXTURE_LOC = "Fonts/RevisedPixelFont_SpringFont";
            // Passed unchanged to every glyph below, so changing it moves all characters of this
            // set by the same amount. How the value is applied is decided by SpringFontCharacter,
            // not here.
            float yOffSet = -0.5f;
            // Rectangles are (x, y, width, height) in texture pixels, and glyphs in a row are
            // packed left to right with a 4-pixel gap. So each x is the previous x plus its width
            // plus 4. For example, the space at x 4 with width 3 gives 4 + 3 + 4 = 11 for '!', and
            // '!' with width 2 gives 11 + 2 + 4 = 17 for '"'. Every glyph is 9 pixels tall. Widths
            // run from 2 for narrow marks such as '!', 'i' and '|' up to 6 for '#', 'M' and 'W'.
            SpringFontCharacter newCharacter = new SpringFontCharacter(' ', FONT_TEXTURE_LOC, new Rectangle(4,4,3,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('!', FONT_TEXTURE_LOC, new Rectangle(11,4,2,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('"', FONT_TEXTURE_LOC, new Rectangle(17,4,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('#', FONT_TEXTURE_LOC, new Rectangle(25,4,6,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('$', FONT_TEXTURE_LOC, new Rectangle(35,4,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('%', FONT_TEXTURE_LOC, new Rectangle(44,4,6,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('&', FONT_TEXTURE_LOC, new Rectangle(54,4,6,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
// The apostrophe needs the escaped char literal; its x follows the packing rule, 54 + 6 + 4 = 64
// after '&'.
newCharacter = new SpringFontCharacter('\'', FONT_TEXTURE_LOC, new Rectangle(64,4,2,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('(', FONT_TEXTURE_LOC, new Rectangle(70,4,3,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter(')', FONT_TEXTURE_LOC, new Rectangle(77,4,3,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('*', FONT_TEXTURE_LOC, new Rectangle(84,4,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('+', FONT_TEXTURE_LOC, new Rectangle(92,4,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter(',', FONT_TEXTURE_LOC, new Rectangle(100,4,3,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('-', FONT_TEXTURE_LOC, new Rectangle(107,4,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('.', FONT_TEXTURE_LOC, new Rectangle(115,4,2,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('/', FONT_TEXTURE_LOC, new Rectangle(121,4,6,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
// Rows are 13 pixels apart: 9 for the glyph height plus the same 4-pixel gap. So the second row
// starts at y 17 and the later ones at 30, 43, 56, 69 and 82. Each row restarts at x 4 and holds
// 16 characters in code order, here '0' through '?'.
newCharacter = new SpringFontCharacter('0', FONT_TEXTURE_LOC, new Rectangle(4,17,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('1', FONT_TEXTURE_LOC, new Rectangle(13,17,3,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('2', FONT_TEXTURE_LOC, new Rectangle(20,17,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('3', FONT_TEXTURE_LOC, new Rectangle(29,17,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('4', FONT_TEXTURE_LOC, new Rectangle(38,17,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('5', FONT_TEXTURE_LOC, new Rectangle(47,17,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('6', FONT_TEXTURE_LOC, new Rectangle(56,17,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('7', FONT_TEXTURE_LOC, new Rectangle(65,17,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('8', FONT_TEXTURE_LOC, new Rectangle(74,17,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('9', FONT_TEXTURE_LOC, new Rectangle(83,17,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter(':', FONT_TEXTURE_LOC, new Rectangle(92,17,2,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter(';', FONT_TEXTURE_LOC, new Rectangle(98,17,2,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('<', FONT_TEXTURE_LOC, new Rectangle(104,17,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('=', FONT_TEXTURE_LOC, new Rectangle(112,17,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('>', FONT_TEXTURE_LOC, new Rectangle(120,17,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('?', FONT_TEXTURE_LOC, new Rectangle(128,17,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
// Third row, '@' through 'O'; 'A' sits at 4 + 6 + 4 = 14 because '@' is 6 pixels wide. This row
// ends at 141, the widest extent in the atlas.
newCharacter = new SpringFontCharacter('@', FONT_TEXTURE_LOC, new Rectangle(4,30,6,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('A', FONT_TEXTURE_LOC, new Rectangle(14,30,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('B', FONT_TEXTURE_LOC, new Rectangle(23,30,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('C', FONT_TEXTURE_LOC, new Rectangle(32,30,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('D', FONT_TEXTURE_LOC, new Rectangle(40,30,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('E', FONT_TEXTURE_LOC, new Rectangle(49,30,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('F', FONT_TEXTURE_LOC, new Rectangle(57,30,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('G', FONT_TEXTURE_LOC, new Rectangle(65,30,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('H', FONT_TEXTURE_LOC, new Rectangle(74,30,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('I', FONT_TEXTURE_LOC, new Rectangle(83,30,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('J', FONT_TEXTURE_LOC, new Rectangle(91,30,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('K', FONT_TEXTURE_LOC, new Rectangle(100,30,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('L', FONT_TEXTURE_LOC, new Rectangle(109,30,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
// 'M' is one of the 6-pixel glyphs, so 'N' starts at 117 + 6 + 4 = 127.
newCharacter = new SpringFontCharacter('M', FONT_TEXTURE_LOC, new Rectangle(117,30,6,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('N', FONT_TEXTURE_LOC, new Rectangle(127,30,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('O', FONT_TEXTURE_LOC, new Rectangle(136,30,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
// Fourth row, 'P' through '_', restarting at x 4 and y 43.
newCharacter = new SpringFontCharacter('P', FONT_TEXTURE_LOC, new Rectangle(4,43,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('Q', FONT_TEXTURE_LOC, new Rectangle(13,43,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('R', FONT_TEXTURE_LOC, new Rectangle(22,43,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('S', FONT_TEXTURE_LOC, new Rectangle(31,43,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('T', FONT_TEXTURE_LOC, new Rectangle(40,43,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('U', FONT_TEXTURE_LOC, new Rectangle(48,43,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('V', FONT_TEXTURE_LOC, new Rectangle(57,43,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('W', FONT_TEXTURE_LOC, new Rectangle(66,43,6,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('X', FONT_TEXTURE_LOC, new Rectangle(76,43,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('Y', FONT_TEXTURE_LOC, new Rectangle(85,43,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('Z', FONT_TEXTURE_LOC, new Rectangle(94,43,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('[', FONT_TEXTURE_LOC, new Rectangle(102,43,3,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
// The backslash needs the escaped char literal; x 109 follows '[' at 102 with width 3, since 102 +
// 3 + 4 = 109.
newCharacter = new SpringFontCharacter('\\', FONT_TEXTURE_LOC, new Rectangle(109,43,6,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter(']', FONT_TEXTURE_LOC, new Rectangle(119,43,3,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('^', FONT_TEXTURE_LOC, new Rectangle(126,43,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('_', FONT_TEXTURE_LOC, new Rectangle(134,43,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
// Fifth row, the backquote through 'o', which holds the first lower-case letters.
newCharacter = new SpringFontCharacter('`', FONT_TEXTURE_LOC, new Rectangle(4,56,3,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('a', FONT_TEXTURE_LOC, new Rectangle(11,56,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('b', FONT_TEXTURE_LOC, new Rectangle(20,56,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('c', FONT_TEXTURE_LOC, new Rectangle(29,56,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('d', FONT_TEXTURE_LOC, new Rectangle(37,56,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('e', FONT_TEXTURE_LOC, new Rectangle(46,56,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('f', FONT_TEXTURE_LOC, new Rectangle(55,56,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('g', FONT_TEXTURE_LOC, new Rectangle(63,56,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('h', FONT_TEXTURE_LOC, new Rectangle(72,56,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('i', FONT_TEXTURE_LOC, new Rectangle(81,56,2,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('j', FONT_TEXTURE_LOC, new Rectangle(87,56,3,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('k', FONT_TEXTURE_LOC, new Rectangle(94,56,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('l', FONT_TEXTURE_LOC, new Rectangle(103,56,2,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('m', FONT_TEXTURE_LOC, new Rectangle(109,56,6,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('n', FONT_TEXTURE_LOC, new Rectangle(119,56,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('o', FONT_TEXTURE_LOC, new Rectangle(128,56,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
// Sixth row, 'p' through code 127, at y 69.
newCharacter = new SpringFontCharacter('p', FONT_TEXTURE_LOC, new Rectangle(4,69,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('q', FONT_TEXTURE_LOC, new Rectangle(13,69,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('r', FONT_TEXTURE_LOC, new Rectangle(22,69,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('s', FONT_TEXTURE_LOC, new Rectangle(30,69,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('t', FONT_TEXTURE_LOC, new Rectangle(39,69,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('u', FONT_TEXTURE_LOC, new Rectangle(47,69,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('v', FONT_TEXTURE_LOC, new Rectangle(56,69,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('w', FONT_TEXTURE_LOC, new Rectangle(65,69,6,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('x', FONT_TEXTURE_LOC, new Rectangle(75,69,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('y', FONT_TEXTURE_LOC, new Rectangle(83,69,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('z', FONT_TEXTURE_LOC, new Rectangle(92,69,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('{', FONT_TEXTURE_LOC, new Rectangle(101,69,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('|', FONT_TEXTURE_LOC, new Rectangle(109,69,2,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('}', FONT_TEXTURE_LOC, new Rectangle(115,69,4,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('~', FONT_TEXTURE_LOC, new Rectangle(123,69,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
// Code 127 gets its own 3-pixel-wide glyph like the printable characters, placed at 123 + 5 + 4 =
// 132 after '~'. The next entry jumps to code 160, so the dictionary holds no key for codes 128
// through 159.
newCharacter = new SpringFontCharacter('\u007F', FONT_TEXTURE_LOC, new Rectangle(132,69,3,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
// The seventh row begins with code 160, the no-break space, which has the same 3-pixel width as
// the ordinary space at the top of the atlas. This row holds only six glyphs, ending at code 165.
newCharacter = new SpringFontCharacter('\u00A0', FONT_TEXTURE_LOC, new Rectangle(4,82,3,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('¡', FONT_TEXTURE_LOC, new Rectangle(11,82,2,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('¢', FONT_TEXTURE_LOC, new Rectangle(17,82,5,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('£', FONT_TEXTURE_LOC, new Rectangle(26,82,6,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
newCharacter = new SpringFontCharacter('¤', FONT_TEXTURE_LOC, new Rectangle(36,82,6,9), CharacterSet, 1,0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
// '¥' is code 165, the value stored in endIndex, so it is the last glyph added. Its rectangle ends
// at x 46 + 6 = 52.
newCharacter = new SpringFontCharacter('¥', FONT_TEXTURE_LOC, new Rectangle(46,82,6,9), CharacterSet, 1, 0, yOffSet, 0); FontDictionary.Add(newCharacter.Character, newCharacter);
        }
        /// <summary>
        /// Only sets fields; nothing here touches a dictionary. The glyph entries exist only after
        /// CreateFontSet is called with one.
        /// </summary>
        public FontSet_English()
        {
            // Every SpringFontCharacter built in CreateFontSet receives this value. It must
            // therefore be assigned before that method runs, which construction guarantees.
            CharacterSet = CharSet.English;
            // 32 is the code of the space and 165 the code of '¥', matching the first and last
            // glyphs added. The range also spans codes 128 through 159, which have no entry in the
            // dictionary.
            startIndex = 32; endIndex = 165;
        }
    }
}
