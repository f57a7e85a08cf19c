using Microsoft.Xna.Framework;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// Source rectangles of a nine piece frame: four corners, four edges and the middle, and the
    /// scale the corners and edges are drawn at.
    /// </summary>
    public class NinePieceFrameParams
    {
        public Rectangle topLeft, top, topRight, left, middle, right, bottomLeft, bottom, bottomRight;
        public float borderScale;

        public NinePieceFrameParams(Rectangle _topLeft, Rectangle _top, Rectangle _topRight, Rectangle _left, Rectangle _middle, Rectangle _right,
            Rectangle _bottomLeft, Rectangle _bottom, Rectangle _bottomRight, float _borderScale)
        {
            topLeft = _topLeft;
            top = _top;
            topRight = _topRight;
            left = _left;
            middle = _middle;
            right = _right;
            bottomLeft = _bottomLeft;
            bottom = _bottom;
            bottomRight = _bottomRight;
            borderScale = _borderScale;
        }
    }
}
