/*
 * Describes how to cut a speech bubble out of a sprite sheet. It has the four corners, four edge
 * bars, a fill tile and two pointer tiles, plus the frame width and corner size. The static
 * factory places these rectangles at fixed offsets from one top-left point in the sheet, and Copy
 * returns an independent duplicate.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace TorlaVo.Components.PixelCharacter
{
    public class SpeechBubbleParamaters
    {
     

        /// <summary>
        /// These are source rectangles in sheet pixels. speechAnchorLeft and speechAnchorRight are
        /// the pointer tiles for a bubble pointing left or right.
        /// </summary>
        public Rectangle topLeft, topRight, bottomLeft, bottomRight, topBar, bottomBar, leftBar, rightBar, gradientRect, speechAnchorLeft, speechAnchorRight;
        public Vector2 cornerSize;
        public float frameWidth;
        /// <summary>
        /// The right-hand column starts 35 px across and the bottom row 11 px down. Corners are
        /// 3x3, the bars are 1 px long along their edge, the fill is 1x1 at (3,3), and the two 11x7
        /// pointers sit 13 px down. For example, a top-left of (100,50) gives topRight (135,50,3,3)
        /// and bottomLeft (100,61,3,3).
        /// </summary>
        public static SpeechBubbleParamaters GetStarndardSpeechBubbleParamsLayout(Vector2Int TopLeft)
        {
            SpeechBubbleParamaters speechBubbleParamaters = new SpeechBubbleParamaters(

              new Rectangle(TopLeft.X, TopLeft.Y, 3, 3), new Rectangle(TopLeft.X + 35, TopLeft.Y, 3, 3), new Rectangle(TopLeft.X, TopLeft.Y + 11, 3, 3), new Rectangle(TopLeft.X + 35, TopLeft.Y + 11, 3, 3),
                    new Rectangle(TopLeft.X + 3, TopLeft.Y, 1, 3), new Rectangle(TopLeft.X + 3, TopLeft.Y + 11, 1, 3), new Rectangle(TopLeft.X, TopLeft.Y + 3, 3, 1), new Rectangle(TopLeft.X + 35, TopLeft.Y + 3, 3, 1),
                    new Rectangle(TopLeft.X + 3, TopLeft.Y + 3, 1, 1), new Rectangle(TopLeft.X + 5, TopLeft.Y + 13, 11, 7), new Rectangle(TopLeft.X + 20, TopLeft.Y + 13, 11, 7), 2, new Vector2(3, 3));
            return speechBubbleParamaters;
        }
        /// <summary>
        /// The parameter order is the field order, with the frame width and corner size last.
        /// </summary>
        public SpeechBubbleParamaters(Rectangle _TopLeftCorner, Rectangle _TopRightCorner, Rectangle _BottomLeftCorner, Rectangle _BottomRightCorner, Rectangle _TopBar, Rectangle _BottomBar, Rectangle _LeftBar, Rectangle _RightBar,
            Rectangle _GradientRect, Rectangle _SpeechPointerLeft, Rectangle _SpeechPointerRight, float _FrameWidth, Vector2 _CornerSize)
        {
            topLeft = _TopLeftCorner;
            topRight = _TopRightCorner;
            bottomLeft = _BottomLeftCorner;
            bottomRight = _BottomRightCorner;
            topBar = _TopBar;
            bottomBar = _BottomBar;
            leftBar = _LeftBar;
            rightBar = _RightBar;
            gradientRect = _GradientRect;
            speechAnchorLeft = _SpeechPointerLeft;
            speechAnchorRight = _SpeechPointerRight;
            cornerSize = _CornerSize;
            frameWidth = _FrameWidth;
        }
        /// <summary>
        /// Every field is a value, so the copy shares nothing with this one.
        /// </summary>
        public SpeechBubbleParamaters Copy()
        {
            return (SpeechBubbleParamaters)MemberwiseClone();
        }
    }
}
