using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// Bitmap font: the glyphs of every FontBase added to it, drawn from their textures. Textures
    /// are given with SetTexture or loaded on first use through SpringFontUtil's content manager.
    /// Characters with no glyph are skipped.
    /// </summary>
    public class SpringFont
    {
        /// <summary>Blank glyph pixels between two letters.</summary>
        public const float LetterGap = 1f;

        public Dictionary<char, SpringFontCharacter> FontDictionary = new Dictionary<char, SpringFontCharacter>();
        public List<FontBase> FontBases = new List<FontBase>();
        private Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

        public void AddFontBase(FontBase fontBase)
        {
            fontBase.CreateFontSet(FontDictionary);
            FontBases.Add(fontBase);
        }

        public void SetTexture(string textureLocation, Texture2D texture)
        {
            lock (textures)
            {
                textures[textureLocation] = texture;
            }
        }

        public bool HasTexture(string textureLocation)
        {
            lock (textures)
            {
                return textures.ContainsKey(textureLocation);
            }
        }

        /// <summary>The texture given for textureLocation, loaded through SpringFontUtil if none was.</summary>
        public Texture2D GetTexture(string textureLocation)
        {
            lock (textures)
            {
                Texture2D texture;
                if (!textures.TryGetValue(textureLocation, out texture))
                {
                    texture = SpringFontUtil.LoadTexture(textureLocation);
                    textures[textureLocation] = texture;
                }
                return texture;
            }
        }

        public SpringFontCharacter GetCharacter(char c)
        {
            SpringFontCharacter character;
            FontDictionary.TryGetValue(c, out character);
            return character;
        }

        /// <summary>
        /// Draws one line with its left edge at Position.X; glyphs are placed on Position.Y by their
        /// YOffset. Returns the width drawn, in screen pixels.
        /// </summary>
        public float DrawString(SpriteBatch spriteBatch, string text, Vector2 Position, Color colour, float scale)
        {
            float x = 0f;
            for (int i = 0; i < text.Length; i++)
            {
                SpringFontCharacter character = GetCharacter(text[i]);
                if (character == null)
                {
                    continue;
                }
                if (text[i] != ' ')
                {
                    Vector2 origin = new Vector2(0f, -character.YOffset * character.SourceRect.Height);
                    spriteBatch.Draw(GetTexture(character.TextureLocation), Position + new Vector2((x + character.XOffset) * scale, 0f), character.SourceRect,
                        colour, 0f, origin, character.Scale * scale, SpriteEffects.None, 0f);
                }
                x += character.GetAdvance();
            }
            return x * scale;
        }
    }
}
