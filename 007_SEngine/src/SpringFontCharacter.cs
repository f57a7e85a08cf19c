using Microsoft.Xna.Framework;
using SEngine.Localization;

namespace SEngine
{
    /// <summary>
    /// One glyph of a SpringFont: where it sits on its texture and how it is placed. Scale is the
    /// glyph's size relative to the font, XOffset a horizontal shift in glyph pixels, YOffset the
    /// vertical origin as a fraction of the glyph height (-0.5 centres the glyph on the draw
    /// position), Spacing extra glyph pixels added after it.
    /// </summary>
    public class SpringFontCharacter
    {
        public char Character;
        public string TextureLocation;
        public Rectangle SourceRect;
        public CharSet CharacterSet;
        public Language LanguageType;
        public float Scale;
        public float XOffset;
        public float YOffset;
        public float Spacing;

        public SpringFontCharacter(char character, string textureLocation, Rectangle sourceRect, CharSet charSet, float scale, float xOffset, float yOffset, float spacing)
        {
            Character = character;
            TextureLocation = textureLocation;
            SourceRect = sourceRect;
            CharacterSet = charSet;
            Scale = scale;
            XOffset = xOffset;
            YOffset = yOffset;
            Spacing = spacing;
        }

        public SpringFontCharacter(char character, string textureLocation, Rectangle sourceRect, Language language, float scale, float xOffset = 0f, float yOffset = -0.5f, float spacing = 0f)
            : this(character, textureLocation, sourceRect, CharSet.Default, scale, xOffset, yOffset, spacing)
        {
            LanguageType = language;
        }

        public SpringFontCharacter(char character, string textureLocation, Rectangle sourceRect, Language language, float scale, float xOffset, float yOffset, bool addSpacing)
            : this(character, textureLocation, sourceRect, language, scale, xOffset, yOffset, addSpacing ? 1f : 0f)
        {
        }

        /// <summary>
        /// Horizontal distance, in font pixels, from this glyph's left edge to the next glyph's.
        /// </summary>
        public float GetAdvance()
        {
            return (SourceRect.Width + Spacing + SpringFont.LetterGap) * Scale + XOffset;
        }
    }
}
