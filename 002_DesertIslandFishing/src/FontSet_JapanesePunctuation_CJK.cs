/*
 * Registers 63 punctuation and symbol glyphs into a dictionary that the caller supplies. Each
 * glyph is a rectangle cut from one texture asset named "Fonts/jappunctuation". The constructor
 * fixes the glyph style and the numeric range the set covers. CreateFontSet then builds one
 * SpringFontCharacter per character and adds it under that character as the key. The rectangles
 * follow one packing rule: four rows, each 20 pixels tall, with tops at y = 1, 22, 43 and 64.
 * Within a row, each glyph starts one pixel after the previous glyph ends, and all glyphs share
 * the same four trailing numeric arguments and CharacterSet value.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

namespace DesertIslandFishing
{
	/// <summary>
	/// Glyph set built on FontBase. Its constructor sets the inherited CharacterSet, startIndex and
	/// endIndex fields, and CreateFontSet fills a dictionary when called.
	/// </summary>
	internal class FontSet_JapanesePunctuation_CJK : FontBase
	{
		/// <summary>
		/// Adds every glyph of this set to FontDictionary in ascending code-value order.
		/// Dictionary.Add throws an ArgumentException when the key is already present. So calling
		/// this twice on one dictionary fails, and so does calling it after another set has
		/// registered any of these characters. It stops at the first clash and leaves the glyphs
		/// added before it in place.
		/// </summary>
		public override void CreateFontSet (Dictionary<char, SpringFontCharacter> FontDictionary)
		{
			// The first glyph is the ideographic space. It is not special-cased: like any visible
			// glyph, it receives a 6 by 20 source cell at (1, 1) and the same trailing arguments.
			SpringFontCharacter FontCharacter = new SpringFontCharacter( 
				'　',
				"Fonts/jappunctuation",
				new Rectangle( 1, 1, 6, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			// The key is read back from FontCharacter.Character rather than taken from the
			// literal, so the entry is stored under whatever character SpringFontCharacter keeps.
			// The local variable is only reassigned after this Add, and each later glyph is a new
			// object, so the stored entry is not overwritten.
			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			// Worked packing example: the previous cell starts at x = 1 with width 6, so it covers
			// columns 1 to 6. This cell therefore starts at 1 + 6 + 1 = 8, leaving one pixel of
			// gap. The next cell starts at 8 + 5 + 1 = 14.
			FontCharacter = new SpringFontCharacter( 
				'、',
				"Fonts/jappunctuation",
				new Rectangle( 8, 1, 5, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'。',
				"Fonts/jappunctuation",
				new Rectangle( 14, 1, 8, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〃',
				"Fonts/jappunctuation",
				new Rectangle( 23, 1, 9, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〄',
				"Fonts/jappunctuation",
				new Rectangle( 33, 1, 17, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'々',
				"Fonts/jappunctuation",
				new Rectangle( 51, 1, 11, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〆',
				"Fonts/jappunctuation",
				new Rectangle( 63, 1, 14, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〇',
				"Fonts/jappunctuation",
				new Rectangle( 78, 1, 17, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			// The bracket pairs that follow sit next to each other in the texture. This pair and
			// the next use matching widths (6 and 6, then 10 and 10), but not every pair does: the
			// corner brackets use 7 and 8.
			FontCharacter = new SpringFontCharacter( 
				'〈',
				"Fonts/jappunctuation",
				new Rectangle( 96, 1, 6, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〉',
				"Fonts/jappunctuation",
				new Rectangle( 103, 1, 6, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'《',
				"Fonts/jappunctuation",
				new Rectangle( 110, 1, 10, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'》',
				"Fonts/jappunctuation",
				new Rectangle( 121, 1, 10, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'「',
				"Fonts/jappunctuation",
				new Rectangle( 132, 1, 7, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'」',
				"Fonts/jappunctuation",
				new Rectangle( 140, 1, 8, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'『',
				"Fonts/jappunctuation",
				new Rectangle( 149, 1, 10, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'』',
				"Fonts/jappunctuation",
				new Rectangle( 160, 1, 10, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			// The second row starts here: x resets to 1 and y moves to 22, which is 1 + 20 + 1,
			// the first row's top plus its 20-pixel height plus one pixel of spacing. Changing the
			// glyph height would mean shifting the y of every following row.
			FontCharacter = new SpringFontCharacter( 
				'【',
				"Fonts/jappunctuation",
				new Rectangle( 1, 22, 7, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'】',
				"Fonts/jappunctuation",
				new Rectangle( 9, 22, 8, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〒',
				"Fonts/jappunctuation",
				new Rectangle( 18, 22, 14, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〓',
				"Fonts/jappunctuation",
				new Rectangle( 33, 22, 14, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〔',
				"Fonts/jappunctuation",
				new Rectangle( 48, 22, 6, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〕',
				"Fonts/jappunctuation",
				new Rectangle( 55, 22, 6, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〖',
				"Fonts/jappunctuation",
				new Rectangle( 62, 22, 8, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〗',
				"Fonts/jappunctuation",
				new Rectangle( 71, 22, 8, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〘',
				"Fonts/jappunctuation",
				new Rectangle( 80, 22, 8, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〙',
				"Fonts/jappunctuation",
				new Rectangle( 89, 22, 8, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〚',
				"Fonts/jappunctuation",
				new Rectangle( 98, 22, 7, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〛',
				"Fonts/jappunctuation",
				new Rectangle( 106, 22, 7, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〜',
				"Fonts/jappunctuation",
				new Rectangle( 114, 22, 15, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〝',
				"Fonts/jappunctuation",
				new Rectangle( 130, 22, 7, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〞',
				"Fonts/jappunctuation",
				new Rectangle( 138, 22, 9, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〟',
				"Fonts/jappunctuation",
				new Rectangle( 148, 22, 8, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			// The third row starts at y = 43 (22 + 20 + 1), again restarting at x = 1.
			FontCharacter = new SpringFontCharacter( 
				'〠',
				"Fonts/jappunctuation",
				new Rectangle( 1, 43, 11, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			// At 24 pixels, this is the widest cell in the set. The next glyph starts at 13 + 24 +
			// 1 = 38, so resizing any cell means shifting the x of every later cell in the same
			// row.
			FontCharacter = new SpringFontCharacter( 
				'〡',
				"Fonts/jappunctuation",
				new Rectangle( 13, 43, 24, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〢',
				"Fonts/jappunctuation",
				new Rectangle( 38, 43, 7, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〣',
				"Fonts/jappunctuation",
				new Rectangle( 46, 43, 11, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〤',
				"Fonts/jappunctuation",
				new Rectangle( 58, 43, 12, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〥',
				"Fonts/jappunctuation",
				new Rectangle( 71, 43, 11, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〦',
				"Fonts/jappunctuation",
				new Rectangle( 83, 43, 15, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〧',
				"Fonts/jappunctuation",
				new Rectangle( 99, 43, 15, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			 
			FontCharacter = new SpringFontCharacter( 
				'〨',
				"Fonts/jappunctuation",
				new Rectangle( 115, 43, 15, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〩',
				"Fonts/jappunctuation",
				new Rectangle( 131, 43, 16, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			// From here to the end of the row the cells narrow to between 4 and 6 pixels, and the
			// packing rule still holds: 148 + 5 + 1 = 154, then 154 + 6 + 1 = 161.
			FontCharacter = new SpringFontCharacter( 
				'〪',
				"Fonts/jappunctuation",
				new Rectangle( 148, 43, 5, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〫',
				"Fonts/jappunctuation",
				new Rectangle( 154, 43, 6, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〬',
				"Fonts/jappunctuation",
				new Rectangle( 161, 43, 6, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〭',
				"Fonts/jappunctuation",
				new Rectangle( 168, 43, 5, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〮',
				"Fonts/jappunctuation",
				new Rectangle( 174, 43, 4, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〯',
				"Fonts/jappunctuation",
				new Rectangle( 179, 43, 4, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			// The fourth and last row starts at y = 64 (43 + 20 + 1). It holds 15 glyphs, against
			// 16 in each earlier row, for 63 in total. Its bottom edge is at 64 + 20 = 84, so the
			// texture must be at least 84 pixels tall for these cells to lie inside it.
			FontCharacter = new SpringFontCharacter( 
				'〰',
				"Fonts/jappunctuation",
				new Rectangle( 1, 64, 19, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〱',
				"Fonts/jappunctuation",
				new Rectangle( 21, 64, 9, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〲',
				"Fonts/jappunctuation",
				new Rectangle( 31, 64, 13, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〳',
				"Fonts/jappunctuation",
				new Rectangle( 45, 64, 9, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〴',
				"Fonts/jappunctuation",
				new Rectangle( 55, 64, 14, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〵',
				"Fonts/jappunctuation",
				new Rectangle( 70, 64, 9, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〶',
				"Fonts/jappunctuation",
				new Rectangle( 80, 64, 17, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〷',
				"Fonts/jappunctuation",
				new Rectangle( 98, 64, 19, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〸',
				"Fonts/jappunctuation",
				new Rectangle( 118, 64, 14, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〹',
				"Fonts/jappunctuation",
				new Rectangle( 133, 64, 14, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〺',
				"Fonts/jappunctuation",
				new Rectangle( 148, 64, 15, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〻',
				"Fonts/jappunctuation",
				new Rectangle( 164, 64, 8, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〼',
				"Fonts/jappunctuation",
				new Rectangle( 173, 64, 7, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			FontCharacter = new SpringFontCharacter( 
				'〽',
				"Fonts/jappunctuation",
				new Rectangle( 181, 64, 16, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			FontDictionary.Add( FontCharacter.Character, FontCharacter );
			
			// This is the last glyph. Its cell covers columns 198 to 211, the right-most column
			// any rectangle in this set covers. The texture must therefore be at least 212 pixels
			// wide for every rectangle to fall inside it.
			FontCharacter = new SpringFontCharacter( 
				'〾',
				"Fonts/jappunctuation",
				new Rectangle( 198, 64, 14, 20 ),
				CharacterSet,
				0.44f,
				0f,
				-0.5f,
				0f );

			// This is the final registration. Once it succeeds, the dictionary holds 63 more
			// entries than before, one for each code value from 12288 to 12350.
			FontDictionary.Add( FontCharacter.Character, FontCharacter );
		}
		
		/// <summary>
		/// Sets the inherited fields that describe this set. CreateFontSet reads CharacterSet, so
		/// the value assigned here is the one passed to every glyph it creates.
		/// </summary>
		public FontSet_JapanesePunctuation_CJK ()
		{
			// Every glyph in this set gets this style value, because CreateFontSet passes
			// CharacterSet unchanged to each SpringFontCharacter constructor call.
			CharacterSet = SEngine.CharSet.GlowingChar;
			// This is the code value of the ideographic space, the first character CreateFontSet
			// registers. The characters it adds run consecutively upward from here.
			startIndex = 12288;
			// This is the code value of the last registered character. Counting both ends, 12350 -
			// 12288 + 1 = 63, which matches the 63 entries CreateFontSet adds.
			endIndex = 12350;
		}
	}
}
