/*
 * Draws a resizable bordered panel from nine sprite rectangles. Callers move the panel by setting
 * middlePiece.vLocation and call OnUpdate before OnDraw. OnUpdate works out every border position
 * from that centre and from MiddleSize, so setting the location after OnUpdate leaves the border
 * one frame behind. OnDraw stretches the four edges to match the middle's length, while their
 * thickness and the corners stay at borderScale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// A frame of nine pieces around middlePiece, whose vLocation is the frame's centre and whose
    /// size is its rectangle times middleScale. The border pieces follow rightPiece's colour. After
    /// OnUpdate, topLeftCornerPiece sits on the frame's top-left corner and bottomRightCornerPiece on
    /// its bottom-right corner.
    /// </summary>
    public class NinePieceFrame
    {
        public GameObject topLeftCornerPiece, topPiece, topRightCornerPiece;
        public GameObject leftPiece, middlePiece, rightPiece;
        public GameObject bottomLeftCornerPiece, bottomPiece, bottomRightCornerPiece;

        /// <summary>
        /// Scales the middle rectangle on each axis. A 32 by 16 rectangle with middleScale (4, 2)
        /// makes a 128 by 32 middle.
        /// </summary>
        public Vector2 middleScale = Vector2.One;
        /// <summary>
        /// Fixed at construction. It sets the edge thickness and the corner size for every piece.
        /// </summary>
        float borderScale;

        public NinePieceFrame(NinePieceFrameParams frameParams)
        {
            borderScale = frameParams.borderScale;

            topLeftCornerPiece = MakePiece(frameParams.topLeft);
            topPiece = MakePiece(frameParams.top);
            topRightCornerPiece = MakePiece(frameParams.topRight);
            leftPiece = MakePiece(frameParams.left);
            middlePiece = MakePiece(frameParams.middle);
            rightPiece = MakePiece(frameParams.right);
            bottomLeftCornerPiece = MakePiece(frameParams.bottomLeft);
            bottomPiece = MakePiece(frameParams.bottom);
            bottomRightCornerPiece = MakePiece(frameParams.bottomRight);

            // Corners hang from their outer corner, so their locations are the frame's corners.
            topRightCornerPiece.DrawOrigin = new Vector2(frameParams.topRight.Width, 0);
            // The top-left corner keeps the origin it was made with, so its location is already
            // its top-left point.
            bottomLeftCornerPiece.DrawOrigin = new Vector2(0, frameParams.bottomLeft.Height);
            bottomRightCornerPiece.DrawOrigin = new Vector2(frameParams.bottomRight.Width, frameParams.bottomRight.Height);
        }

        GameObject MakePiece(Rectangle rect)
        {
            GameObject piece = new GameObject();
            piece.DrawRect = rect;
            // The middle piece also gets borderScale here, but OnDraw passes middleScale to it
            // explicitly.
            piece.scale = borderScale;
            return piece;
        }

        Vector2 MiddleSize()
        {
            return new Vector2(middlePiece.DrawRect.Width * middleScale.X, middlePiece.DrawRect.Height * middleScale.Y);
        }

        public float TotalHeight
        {
            // Only the top and bottom edges count. A 32-high middle with 4-pixel edges at
            // borderScale 2 gives 32 + 16 = 48.
            get { return MiddleSize().Y + (topPiece.DrawRect.Height + bottomPiece.DrawRect.Height) * borderScale; }
        }

        /// <summary>
        /// Lays the border around the middle piece and runs every piece's colour fades.
        /// </summary>
        public void OnUpdate(float DeltaTime)
        {
            // With the centre at (100, 50) and a 128 by 32 middle, left is 36, right is 164, top
            // is 34 and bottom is 66.
            Vector2 centre = middlePiece.vLocation;
            Vector2 half = MiddleSize() * 0.5f;
            float top = centre.Y - half.Y;
            float bottom = centre.Y + half.Y;
            float left = centre.X - half.X;
            float right = centre.X + half.X;

            // The middle and the edges are centred, so each location below is a midpoint.
            middlePiece.SetDrawOriginToCentre();
            topPiece.SetDrawOriginToCentre();
            bottomPiece.SetDrawOriginToCentre();
            leftPiece.SetDrawOriginToCentre();
            rightPiece.SetDrawOriginToCentre();

            // Each edge sits half its scaled thickness outside the middle. A top 4 high at scale 2
            // with top 34 lands at y 30, so its band covers 26 to 34.
            topPiece.vLocation = new Vector2(centre.X, top - topPiece.DrawRect.Height * borderScale * 0.5f);
            bottomPiece.vLocation = new Vector2(centre.X, bottom + bottomPiece.DrawRect.Height * borderScale * 0.5f);
            leftPiece.vLocation = new Vector2(left - leftPiece.DrawRect.Width * borderScale * 0.5f, centre.Y);
            rightPiece.vLocation = new Vector2(right + rightPiece.DrawRect.Width * borderScale * 0.5f, centre.Y);

            // Each corner sits one full scaled size out from the middle's corner. Together with
            // the constructor's origins, that makes each location the frame's outer corner, which
            // is the hit box SelectablePiece uses.
            topLeftCornerPiece.vLocation = new Vector2(left - topLeftCornerPiece.DrawRect.Width * borderScale, top - topLeftCornerPiece.DrawRect.Height * borderScale);
            topRightCornerPiece.vLocation = new Vector2(right + topRightCornerPiece.DrawRect.Width * borderScale, top - topRightCornerPiece.DrawRect.Height * borderScale);
            bottomLeftCornerPiece.vLocation = new Vector2(left - bottomLeftCornerPiece.DrawRect.Width * borderScale, bottom + bottomLeftCornerPiece.DrawRect.Height * borderScale);
            bottomRightCornerPiece.vLocation = new Vector2(right + bottomRightCornerPiece.DrawRect.Width * borderScale, bottom + bottomRightCornerPiece.DrawRect.Height * borderScale);

            // Only the middle and right pieces run their own colour fades. The other border pieces
            // copy the right piece's channels every update, so any colour set directly on them is
            // overwritten.
            middlePiece.UpdateColours(DeltaTime);
            rightPiece.UpdateColours(DeltaTime);
            foreach (GameObject piece in BorderPieces())
            {
                piece.fRed = rightPiece.fRed;
                piece.fGreen = rightPiece.fGreen;
                piece.fBlue = rightPiece.fBlue;
                piece.fAlpha = rightPiece.fAlpha;
            }
        }

        GameObject[] BorderPieces()
        {
            return new GameObject[] { topLeftCornerPiece, topPiece, topRightCornerPiece, leftPiece, bottomLeftCornerPiece, bottomPiece, bottomRightCornerPiece };
        }

        public void OnDraw(SpriteBatch spritebatch, Texture2D texture, Vector2 offset)
        {
            Vector2 size = MiddleSize();
            middlePiece.Draw(spritebatch, texture, offset, middleScale);
            // Edges stretch to the middle's size: a 128-wide middle over an 8-wide top rectangle
            // gives an x scale of 16. Max(1, …) keeps a zero-size rectangle from dividing by zero.
            topPiece.Draw(spritebatch, texture, offset, new Vector2(size.X / System.Math.Max(1, topPiece.DrawRect.Width), borderScale));
            bottomPiece.Draw(spritebatch, texture, offset, new Vector2(size.X / System.Math.Max(1, bottomPiece.DrawRect.Width), borderScale));
            leftPiece.Draw(spritebatch, texture, offset, new Vector2(borderScale, size.Y / System.Math.Max(1, leftPiece.DrawRect.Height)));
            rightPiece.Draw(spritebatch, texture, offset, new Vector2(borderScale, size.Y / System.Math.Max(1, rightPiece.DrawRect.Height)));

            // The corners are drawn last, on top of the edge ends, and without an explicit scale.
            topLeftCornerPiece.Draw(spritebatch, texture, offset);
            topRightCornerPiece.Draw(spritebatch, texture, offset);
            bottomLeftCornerPiece.Draw(spritebatch, texture, offset);
            bottomRightCornerPiece.Draw(spritebatch, texture, offset);
        }
    }
}
