/*
 * Draws a resizable box from nine pieces of one texture: a stretched fill, four stretched edges
 * and four fixed-size corners, plus an optional tail below the bottom edge. All sizes are in
 * reference units and are converted to screen pixels only in Piece, which every part goes through.
 * setNewRectangles swaps the source rectangles for another texture layout.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Text
{
    /// <summary>
    /// Nine-slice frame behind a ParagraphTeletext, optionally a speech bubble with a tail under
    /// its bottom-left or bottom-right corner. vLocation is its top-left, WidthAndHeight its size (reference
    /// units), scale the size of one frame pixel. The fill is drawn in the gradient colour.
    /// </summary>
    public class TextFrame : GameObject
    {
        public Vector2 WidthAndHeight;
        public Vector2 CornerSize = new Vector2(3, 3);
        public float FrameWidth = 2;
        public bool IsSpeechBubble;
        public bool SpeechBubblePointsLeft;
        public Color GradientColour = Color.White;

        /// <summary>
        /// These are source rectangles inside the texture passed to DrawFrame. Corners are drawn at
        /// CornerSize times scale whatever their source size, so setNewRectangles takes a matching
        /// corner size.
        /// </summary>
        private Rectangle topLeft = new Rectangle(346, 16, 3, 3), topRight = new Rectangle(381, 16, 3, 3),
            bottomLeft = new Rectangle(346, 27, 3, 3), bottomRight = new Rectangle(381, 27, 3, 3),
            topBar = new Rectangle(349, 16, 1, 3), bottomBar = new Rectangle(349, 27, 1, 3),
            leftBar = new Rectangle(346, 19, 3, 1), rightBar = new Rectangle(381, 19, 3, 1),
            gradientRect = new Rectangle(349, 19, 1, 1),
            speechAnchorLeft = new Rectangle(351, 29, 11, 7), speechAnchorRight = new Rectangle(366, 29, 11, 7);

        public TextFrame()
        {
            // With CornerSize 3, a corner is drawn 6 units wide.
            scale = 2f;
        }

        /// <summary>Height the speech tail adds below the frame; 0 when not a speech bubble.</summary>
        public float SpechBubbleExtraHeightForTag
        {
            // Taken from the left tail's height whichever way the bubble points; at scale 2, a
            // tail 7 high adds 14.
            get { return IsSpeechBubble ? speechAnchorLeft.Height * scale : 0f; }
        }

        public void setNewRectangles(Rectangle _topLeft, Rectangle _topRight, Rectangle _bottomLeft, Rectangle _bottomRight, Rectangle _topBar, Rectangle _bottomBar,
            Rectangle _leftBar, Rectangle _rightBar, Rectangle _gradientRect, Rectangle _speechAnchorLeft, Rectangle _speechAnchorRight, float _frameWidth, Vector2 _cornerSize)
        {
            topLeft = _topLeft; topRight = _topRight; bottomLeft = _bottomLeft; bottomRight = _bottomRight;
            topBar = _topBar; bottomBar = _bottomBar; leftBar = _leftBar; rightBar = _rightBar;
            gradientRect = _gradientRect; speechAnchorLeft = _speechAnchorLeft; speechAnchorRight = _speechAnchorRight;
            FrameWidth = _frameWidth;
            CornerSize = _cornerSize;
        }

        public void SetGradientColour(Color colour)
        {
            GradientColour = colour;
        }

        public void SetGradientColour(float r, float g, float b)
        {
            GradientColour = new Color(r, g, b);
        }

        /// <summary>
        /// Draws the frame with its height multiplied by VerticalScale (0 to 1, for opening and
        /// closing), growing from the top edge.
        /// </summary>
        public void DrawFrame(SpriteBatch spritebatch, Texture2D texture, Vector2 Offset, float VerticalScale)
        {
            Vector2 topleft = vLocation + Offset;
            Vector2 size = new Vector2(WidthAndHeight.X, WidthAndHeight.Y * VerticalScale);
            Vector2 corner = CornerSize * scale;
            // Example: size 100 by 40 at VerticalScale 0.5 with corners of 6 gives an inner area
            // of 88 by 8. Clamping keeps the inner area from going negative when the frame is
            // smaller than two corners.
            Vector2 inner = Vector2.Max(size - corner * 2, Vector2.Zero);
            // fAlpha scales all four channels of the frame colour; the fill is scaled the same
            // way.
            Color colour = GetColour() * fAlpha;

            // The fill goes first, so the edges and corners drawn after it cover its borders.
            Piece(spritebatch, texture, gradientRect, topleft + corner, inner, GradientColour * fAlpha);
            Piece(spritebatch, texture, topBar, topleft + new Vector2(corner.X, 0), new Vector2(inner.X, corner.Y), colour);
            Piece(spritebatch, texture, bottomBar, topleft + new Vector2(corner.X, corner.Y + inner.Y), new Vector2(inner.X, corner.Y), colour);
            Piece(spritebatch, texture, leftBar, topleft + new Vector2(0, corner.Y), new Vector2(corner.X, inner.Y), colour);
            Piece(spritebatch, texture, rightBar, topleft + new Vector2(corner.X + inner.X, corner.Y), new Vector2(corner.X, inner.Y), colour);
            Piece(spritebatch, texture, topLeft, topleft, corner, colour);
            Piece(spritebatch, texture, topRight, topleft + new Vector2(corner.X + inner.X, 0), corner, colour);
            Piece(spritebatch, texture, bottomLeft, topleft + new Vector2(0, corner.Y + inner.Y), corner, colour);
            Piece(spritebatch, texture, bottomRight, topleft + corner + inner, corner, colour);

            // The tail is left out while the frame is still opening or closing.
            if (IsSpeechBubble && VerticalScale >= 1f)
            {
                Rectangle tail = SpeechBubblePointsLeft ? speechAnchorLeft : speechAnchorRight;
                // With width 100, corners of 6 and an 11-wide tail at scale 2, a left tail starts
                // at 6 and a right one at 72.
                float x = SpeechBubblePointsLeft ? corner.X : size.X - corner.X - tail.Width * scale;
                // The tail's top sits on the frame's bottom edge, so it hangs below the frame.
                Piece(spritebatch, texture, tail, topleft + new Vector2(x, size.Y), new Vector2(tail.Width, tail.Height) * scale, colour);
            }
        }

        private static void Piece(SpriteBatch spritebatch, Texture2D texture, Rectangle source, Vector2 position, Vector2 size, Color colour)
        {
            // Both ends are scaled and truncated and the size is their difference, so neighbouring
            // pieces meet on the same pixel with no gap or overlap.
            Vector2 from = position * Sengine.ScreenRatio, to = (position + size) * Sengine.ScreenRatio;
            spritebatch.Draw(texture, new Rectangle((int)from.X, (int)from.Y, (int)to.X - (int)from.X, (int)to.Y - (int)from.Y), source, colour);
        }
    }
}
