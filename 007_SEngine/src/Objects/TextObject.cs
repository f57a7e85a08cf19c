/*
 * Holds a string with its centring, upper-case and justify settings. It draws the string at the
 * inherited location, scale, colour and alpha, with either a SpriteFont or a SpringFont. The
 * SetText overloads only store settings; DrawText measures the text to apply the vertical shift
 * and then hands off to TextFunctions.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Objects
{
    /// <summary>
    /// A line of text placed like a GameObject: drawn at vLocation with its colour, alpha and
    /// scale, centred on vLocation.X when set up centred. SetVerticalAllignment moves it up by
    /// that fraction of its height.
    /// </summary>
    public class TextObject : GameObject
    {
        public string Text = "";
        private string JustifyString;
        private bool Centred;
        private bool UpperCase;
        private float VerticalAllignment;

        /// <summary>
        /// The font and DropShadow arguments are not stored; the shadow is chosen again in each
        /// DrawText call.
        /// </summary>
        public void SetText(string _Text, SpriteFont GameFont, bool Centre, bool DropShadow, bool _UpperCase, string _JustifyString)
        {
            SetText(_Text, Centre, _UpperCase, _JustifyString);
        }

        public void SetText(string _Text, SpringFont springFont, bool Centre, bool DropShadow, bool _UpperCase, string _JustifyString)
        {
            SetText(_Text, Centre, _UpperCase, _JustifyString);
        }

        private void SetText(string _Text, bool Centre, bool _UpperCase, string _JustifyString)
        {
            Text = _Text;
            Centred = Centre;
            UpperCase = _UpperCase;
            JustifyString = _JustifyString;
        }

        /// <summary>
        /// 0 leaves the text where it is; 1 lifts it by its full scaled height.
        /// </summary>
        public void SetVerticalAllignment(float FractionOfHeight)
        {
            VerticalAllignment = FractionOfHeight;
        }

        public void DrawText(SpriteFont GameFont, SpriteBatch spritebatch, Vector2 Offset, bool DropShadow)
        {
            // Example: text 20 high, at scale 2 with alignment 0.5, lifts the position by 20
            // before drawing.
            Vector2 position = vLocation + Offset - new Vector2(0f, GameFont.MeasureString(Text).Y * scale * VerticalAllignment);
            if (Centred)
            {
                // Centred text, upper-casing included, is left to DrawJustifiedText, which also
                // receives JustifyString.
                TextFunctions.DrawJustifiedText(Text, scale, position, GetColour(), fAlpha, GameFont, spritebatch, DropShadow, UpperCase, JustifyString);
            }
            else
            {
                // Upper-casing is applied here; the SpringFont path passes UpperCase through
                // instead.
                TextFunctions.DrawTextWithDropShadow(UpperCase ? Text.ToUpper() : Text, scale, position, GetColour(), fAlpha, GameFont, spritebatch, DropShadow);
            }
        }

        public void DrawText(SpringFont springFont, SpriteBatch spritebatch, Vector2 Offset, bool DropShadow)
        {
            Vector2 position = vLocation + Offset - new Vector2(0f, SpringFontUtil.MeasureString(Text, springFont).Y * scale * VerticalAllignment);
            if (Centred)
            {
                TextFunctions.DrawJustifiedText(Text, scale, position, GetColour(), fAlpha, springFont, spritebatch, DropShadow, UpperCase, JustifyString);
            }
            else
            {
                TextFunctions.DrawTextWithDropShadow(Text, scale, position, GetColour(), fAlpha, springFont, spritebatch, DropShadow, false, UpperCase);
            }
        }
    }
}
