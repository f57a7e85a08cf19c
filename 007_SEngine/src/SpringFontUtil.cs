using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    public static class SpringFontUtil
    {
        private static ContentManager content;

        public static void Init(ref ContentManager contentManager)
        {
            content = contentManager;
        }

        public static Texture2D LoadTexture(string textureLocation)
        {
            return content.Load<Texture2D>(textureLocation);
        }

        /// <summary>
        /// Size of one line in font pixels (scale 1): the sum of the glyph advances, less the gap
        /// after the last one, by the tallest glyph.
        /// </summary>
        public static Vector2 MeasureString(string text, SpringFont font)
        {
            Vector2 size = Vector2.Zero;
            float gap = 0f;
            for (int i = 0; i < text.Length; i++)
            {
                SpringFontCharacter character = font.GetCharacter(text[i]);
                if (character == null)
                {
                    continue;
                }
                size.X += character.GetAdvance();
                gap = SpringFont.LetterGap * character.Scale;
                size.Y = System.Math.Max(size.Y, character.SourceRect.Height * character.Scale);
            }
            size.X -= gap;
            return size;
        }
    }
}
