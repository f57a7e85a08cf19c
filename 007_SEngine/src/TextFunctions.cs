using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// Draws single lines of text with a SpriteFont or a SpringFont. Position and scale are in reference
    /// units, turned into pixels (as GameObject's) in DrawTextWithDropShadow. Colour is multiplied by alpha;
    /// the drop shadow is black, one font pixel down and right, at half the alpha.
    /// </summary>
    public static class TextFunctions
    {
        private const float ShadowAlpha = 0.5f;

        /// <summary>
        /// Draws Text centred on Position.X. With JustifyString (the whole line a typewriter is
        /// revealing), the centring uses that string's width, so a part-typed line does not move.
        /// </summary>
        public static void DrawJustifiedText(string Text, float scale, Vector2 Position, Color colour, float alpha, SpringFont font, SpriteBatch spritebatch,
            bool DropShadow = false, bool UpperCase = false, string JustifyString = null)
        {
            string measured = JustifyString ?? Text;
            if (UpperCase)
            {
                Text = Text.ToUpper();
                measured = measured.ToUpper();
            }
            Position.X -= SpringFontUtil.MeasureString(measured, font).X * scale * 0.5f;
            DrawTextWithDropShadow(Text, scale, Position, colour, alpha, font, spritebatch, DropShadow);
        }

        public static void DrawJustifiedText(string Text, float scale, Vector2 Position, Color colour, float alpha, SpriteFont font, SpriteBatch spritebatch,
            bool DropShadow = false, bool UpperCase = false, string JustifyString = null)
        {
            string measured = JustifyString ?? Text;
            if (UpperCase)
            {
                Text = Text.ToUpper();
                measured = measured.ToUpper();
            }
            Position.X -= font.MeasureString(measured).X * scale * 0.5f;
            DrawTextWithDropShadow(Text, scale, Position, colour, alpha, font, spritebatch, DropShadow);
        }

        /// <summary>
        /// Draws Text with its left edge at Position.X, or its right edge with RightJustify.
        /// ShadowDistance is in font pixels (0 means 1).
        /// </summary>
        public static void DrawTextWithDropShadow(string Text, float scale, Vector2 Position, Color colour, float alpha, SpringFont font, SpriteBatch spritebatch,
            bool DropShadow = true, bool RightJustify = false, bool UpperCase = false, float ShadowAlphaMultiplier = 1f, int ShadowDistance = 0)
        {
            Position *= Sengine.ScreenRatio;
            scale *= Sengine.PixelScale;
            if (UpperCase)
            {
                Text = Text.ToUpper();
            }
            if (RightJustify)
            {
                Position.X -= SpringFontUtil.MeasureString(Text, font).X * scale;
            }
            if (DropShadow)
            {
                float distance = (ShadowDistance == 0 ? 1 : ShadowDistance) * scale;
                font.DrawString(spritebatch, Text, Position + new Vector2(distance, distance), Color.Black * (alpha * ShadowAlpha * ShadowAlphaMultiplier), scale);
            }
            font.DrawString(spritebatch, Text, Position, colour * alpha, scale);
        }

        public static void DrawTextWithDropShadow(string Text, float scale, Vector2 Position, Color colour, float alpha, SpriteFont font, SpriteBatch spritebatch,
            bool DropShadow = true, bool RightJustify = false)
        {
            Position *= Sengine.ScreenRatio;
            scale *= Sengine.PixelScale;
            if (RightJustify)
            {
                Position.X -= font.MeasureString(Text).X * scale;
            }
            if (DropShadow)
            {
                spritebatch.DrawString(font, Text, Position + new Vector2(scale, scale), Color.Black * (alpha * ShadowAlpha), 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
            }
            spritebatch.DrawString(font, Text, Position, colour * alpha, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// The longest start of Text whose width (font pixels) is at most MaxWidth; Trimmed tells
        /// whether anything was cut.
        /// </summary>
        public static string TrimString(float MaxWidth, string Text, SpringFont font, bool UpperCase, out bool Trimmed)
        {
            if (UpperCase)
            {
                Text = Text.ToUpper();
            }
            int length = Text.Length;
            while (length > 0 && SpringFontUtil.MeasureString(Text.Substring(0, length), font).X > MaxWidth)
            {
                length--;
            }
            Trimmed = length < Text.Length;
            return Text.Substring(0, length);
        }
    }
}
