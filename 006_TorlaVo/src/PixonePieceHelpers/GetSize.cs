/*
 * Measures how far a tree of pixona pieces extends. GetAxisAtScale walks the root and then its
 * descendants depth-first along one axis. In ThisAxis it keeps the reach before (X) and after (Y)
 * the root origin, and it shifts OriginPoint whenever a piece reaches further before that origin;
 * GetSizeAndOriginForThisPiece supplies each single piece's reach. GetSizeAndPositionFromTopLeft
 * builds a bounding box instead: DoChild recurses through the children and accumulates their
 * locations, and GetExtremesSize widens the running left, right, top and bottom bounds for each
 * piece.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using SEngine;

namespace TorlaVo.PixonePieceHelpers
{
    internal class GetSize
    {
        /// <summary>
        /// Retrieve the furthest point number that this pixonapiece reaches.
        /// </summary>
        /// <param name="AxisIsHorizontal">
        ///     Whether we are getting the furthest horizontal size or if we are getting the furthest vertical height.
        /// </param>
        internal static void GetAxisAtScale(ref Vector2 ThisAxis, ref Vector2 OriginPoint, float ParentScale, ref int DepthInToThisPixonaPiece, PixonaPiece pixonapiece, bool IncludeChildren = true, bool AxisIsHorizontal = true)
        {
            //first, do this piece.
            {
                // Horizontal values are loaded first and swapped for the vertical ones below when
                // AxisIsHorizontal is false.
                int pixonaRECT_Axis = pixonapiece.DrawRect.Width;
                float origin_Axis = pixonapiece.DrawOrigin.X;
                Vector2 OriginPoint_v = pixonapiece.vLocation;
                float this_Axis = pixonapiece.vLocation.X;
                if (AxisIsHorizontal == false)
                {
                    OriginPoint_v = pixonapiece.vLocation;
                    this_Axis = pixonapiece.vLocation.Y;
                    pixonaRECT_Axis = pixonapiece.DrawRect.Height;
                    origin_Axis = pixonapiece.DrawOrigin.Y;
                }

                // DepthInToThisPixonaPiece is incremented by reference and never decreased, so
                // only the first piece of a walk takes this branch and starts the totals instead
                // of merging into them; callers must pass 0 for that.
                if (DepthInToThisPixonaPiece == 0)
                {
                    float XOriginPoint = 0f;
                    // With FactorInOriginForExtraWidth false, an origin outside the root's
                    // rectangle is clamped rather than counted as extra reach.
                    GetSizeAndOriginForThisPiece(AxisIsHorizontal, out ThisAxis, out XOriginPoint, pixonaRECT_Axis, origin_Axis, pixonapiece, false);
                    if (AxisIsHorizontal)
                        OriginPoint.X = XOriginPoint;
                    else
                        OriginPoint.Y = XOriginPoint;
                }
                else
                {
                    float ParentScaleMultiplier = 1f;
                    // ParentScale stays the same through the whole recursion, so every piece is
                    // converted to the caller's scale; BaseScale 2 against ParentScale 1 doubles
                    // the piece's location along the axis, while its size values stay unscaled.
                    if (pixonapiece.BaseScale != ParentScale)
                        ParentScaleMultiplier = pixonapiece.BaseScale / ParentScale;

                    Vector2 SizeOfThisAxis;
                    float XOriginPoint = 0f;
                    GetSizeAndOriginForThisPiece(AxisIsHorizontal, out SizeOfThisAxis, out XOriginPoint, pixonaRECT_Axis, origin_Axis, pixonapiece, true);

                    // Far edge of this piece measured from the root origin, using only this
                    // piece's own vLocation and not its ancestors'; the total only ever grows.
                    float TempAxis1 = SizeOfThisAxis.Y + (this_Axis * ParentScaleMultiplier);

                    if (TempAxis1 > ThisAxis.Y)
                        ThisAxis.Y = TempAxis1;

                    float MumPixTotalleftInPixels = 0f;
                    // Reach before the root origin, the before-origin size minus the scaled
                    // location. Example: a root of width 20 with origin 5 gives ThisAxis (5,15)
                    // and OriginPoint.X 5; a child at X -10 with width 8 and origin 2 gives (2,6),
                    // so this is 12, which exceeds 5, and OriginPoint.X moves by 7 to 12.
                    MumPixTotalleftInPixels = ((this_Axis * ParentScaleMultiplier) - SizeOfThisAxis.X) * -1;
                    if (MumPixTotalleftInPixels > ThisAxis.X)
                    {
                        if (AxisIsHorizontal)
                        {
                            // The origin moves by exactly the growth in before-origin reach, so it
                            // keeps the same distance from the new leading edge.
                            OriginPoint.X += MumPixTotalleftInPixels - ThisAxis.X;
                            ThisAxis.X = MumPixTotalleftInPixels;
                        }
                        else
                        {
                            // The vertical case moves OriginPoint.Y but still records the reach in
                            // ThisAxis.X, because ThisAxis holds before/after values, not x/y.
                            OriginPoint.Y += MumPixTotalleftInPixels - ThisAxis.X;
                            ThisAxis.X = MumPixTotalleftInPixels;
                        }
                    }
                }
            }


            if (DepthInToThisPixonaPiece == 0)
            {
                for (int i = 0; i < pixonapiece.components.Count; i++)
                {
                    // Only the first piece's components may widen the result, and they run before
                    // any children are merged.
                    pixonapiece.components[i].GetSizeAdditive(ref ThisAxis, pixonapiece.BaseScale, ref OriginPoint, AxisIsHorizontal);
                }
            }

            DepthInToThisPixonaPiece += 1;
            //now, do this piece's children.
            if (IncludeChildren)
            {
                // With IncludeChildren false the walk stops after the first piece; with true it
                // recurses with the same flag and covers the whole subtree.
                for (int i = 0; i < pixonapiece.pixonachildpieces.Count; i++)
                {
                    GetAxisAtScale(ref ThisAxis, ref OriginPoint, ParentScale, ref DepthInToThisPixonaPiece, pixonapiece.pixonachildpieces[i], IncludeChildren, AxisIsHorizontal);
                }
            }
        }



        /// <summary>
        /// Puts in ThisAxis the reach before the origin (X) and after it (Y) along one axis, and in
        /// OriginPoint the given origin value; callers pass RectSize and DrawOriginSingle for the
        /// axis matching AxisIsHorizontal.
        /// </summary>
        internal static void GetSizeAndOriginForThisPiece(bool AxisIsHorizontal, out Vector2 ThisAxis, out float OriginPoint, int RectSize, float DrawOriginSingle, 
            PixonaPiece pixonapiece, bool FactorInOriginForExtraWidth)
        {
            ThisAxis = Vector2.Zero;
            OriginPoint = 0f;

            float DrawOriginThisAxis = pixonapiece.DrawOrigin.X;
            int RectThisAxis = pixonapiece.DrawRect.Width;
            if (AxisIsHorizontal)
            {
                DrawOriginThisAxis = pixonapiece.DrawOrigin.X;
                RectThisAxis = pixonapiece.DrawRect.Width;
                OriginPoint = DrawOriginSingle;
                ThisAxis.X = pixonapiece.DrawOrigin.X;
                ThisAxis.Y = RectSize - DrawOriginThisAxis;
            }
            else
            {
                DrawOriginThisAxis = pixonapiece.DrawOrigin.Y;
                RectThisAxis = pixonapiece.DrawRect.Height;
                OriginPoint = DrawOriginSingle;
                ThisAxis.X = DrawOriginSingle;
                ThisAxis.Y = RectSize - DrawOriginThisAxis;
            }

            // An origin outside 0..RectSize puts the rectangle wholly on one side of it. Example:
            // width 10 with origin -4 turns the defaults (-4,14) into (4,10) when factoring in the
            // origin, or (0,10) when not.
            if (DrawOriginThisAxis < 0 || DrawOriginThisAxis > RectThisAxis)
            {
                if (DrawOriginThisAxis < 0)
                {
                    ThisAxis.Y = RectSize;
                    if (FactorInOriginForExtraWidth)
                    {
                        ThisAxis.X = -DrawOriginThisAxis;
                    }
                    else
                    {
                        ThisAxis.X = 0f;
                    }
                }
                else
                {
                    // Origin past the far edge, e.g. width 10 with origin 14, gives defaults
                    // (14,-4); X becomes 10, then 14 through Math.Max when factoring in the
                    // origin, and otherwise Y becomes 0, giving (10,0).
                    ThisAxis.X = RectSize;
                    if (FactorInOriginForExtraWidth)
                    {
                        ThisAxis.X = Math.Max(DrawOriginThisAxis, ThisAxis.X);
                    }
                    else
                    {
                        ThisAxis.Y = 0f;
                    }
                }
            }
        }










        /// <summary>
        /// Get all of the size and position info from root.  
        /// </summary>
        internal static Vector2 GetSizeAndPositionFromTopLeft(PixonaPiece ParentPixonapiece, out Vector2 Position)
        {
            // The first GetExtremesSize call overwrites all four zeros, so zero never limits the
            // box.
            float LeftMostPoint = 0f, RightMostPoint = 0f, TopMostPoint = 0f, BottomMostPoint = 0f;

            // The root is placed at its location plus its per-frame cascade offset, and its
            // children are offset from that same point.
            Vector2 ActualWorldLocation = ParentPixonapiece.vLocation + ParentPixonapiece.GetCascadeOffset_ResetToZeroEveryFrame();
            GetExtremesSize(ActualWorldLocation, ref LeftMostPoint, ref RightMostPoint, ref TopMostPoint, ref BottomMostPoint, true, ParentPixonapiece);
            for (int i = 0; i < ParentPixonapiece.pixonachildpieces.Count; i++)
            {
                DoChild(ParentPixonapiece.pixonachildpieces[i], ref LeftMostPoint, ref RightMostPoint, ref TopMostPoint, ref BottomMostPoint, ParentPixonapiece.vLocation + ParentPixonapiece.GetCascadeOffset_ResetToZeroEveryFrame());
            }

            Position = new Vector2(LeftMostPoint, TopMostPoint);

            Vector2 Dimensions = new Vector2(RightMostPoint, BottomMostPoint) - Position;

            //Flip our positions and cascade them 'up'.
            Position.Y -= Dimensions.Y * Sengine.ScreenRatioUpwardsMultiplier.Y;
            // Together with the line above, this adds Dimensions.Y times (1 -
            // ScreenRatioUpwardsMultiplier.Y) to Position.Y, so a multiplier of 1 leaves it
            // unchanged.
            Position.Y += Dimensions.Y;

            // At non-zero depth the net change is PixelsToLeft times (1 - 1/ZDepth_Inverted); for
            // example, 10 pixels left of the root location with ZDepth_Inverted 2 adds 5 to
            // Position.X.
            if (ParentPixonapiece.GetZDepth() != 0f)
            {
                float PixelsToLeft = ActualWorldLocation.X - LeftMostPoint;
                Position.X += PixelsToLeft;
                Position.X -= PixelsToLeft * (1f / ParentPixonapiece.ZDepth_Inverted);
            }

            return Dimensions;
        }

        //do this for all children too
        private static void DoChild(PixonaPiece childpiece, ref float LeftMostPoint, ref float RightMostPoint, ref float TopMostPoint, ref float BottomMostPoint, Vector2 ParentLocation)
        {
            GetExtremesSize(ParentLocation, ref LeftMostPoint, ref RightMostPoint, ref TopMostPoint, ref BottomMostPoint, false, childpiece);

            for (int i = 0; i < childpiece.pixonachildpieces.Count; i++)
            {
                // A flipped child mirrors its own X offset before passing the location on,
                // matching how GetExtremesSize placed the child itself.
                if (childpiece.GetXFlip())
                {
                    DoChild(childpiece.pixonachildpieces[i], ref LeftMostPoint, ref RightMostPoint, ref TopMostPoint, ref BottomMostPoint, ParentLocation + new Vector2(-childpiece.vLocation.X, childpiece.vLocation.Y));
                }
                else
                {
                    DoChild(childpiece.pixonachildpieces[i], ref LeftMostPoint, ref RightMostPoint, ref TopMostPoint, ref BottomMostPoint, ParentLocation + childpiece.vLocation);
                }
            }
        }

        //variables to be used just for getting the extremes lel
        static float LocLeft, LocRight, LocTop, LocBottom;
        /// <summary>
        /// Computes one piece's four edges from its location, draw origin and rectangle, then
        /// either starts the running bounds (first piece) or widens them; LocLeft and the others
        /// are static scratch values that each call rewrites.
        /// </summary>
        private static void GetExtremesSize(Vector2 ParentLocation, ref float LeftMostPoint, ref float RightMostPoint, ref float TopMostPoint, ref float BottomMostPoint, bool IsFirstPiece, PixonaPiece pixonapiece)
        {
            Vector2 Location = ParentLocation;

            if (!IsFirstPiece)
            {
                if (!pixonapiece.GetXFlip())
                {
                    Location += pixonapiece.vLocation;
                }
                else
                {
                    Location += new Vector2(-pixonapiece.vLocation.X, pixonapiece.vLocation.Y);
                }
            }

            //flip our positions depending on if we are flipped or not.
            if (!pixonapiece.GetXFlip())
            {
                // Unflipped, the origin sits DrawOrigin.X from the left edge; flipped, the
                // rectangle is mirrored around the location. Example: X 50, width 10 and origin 3
                // span 47..57 unflipped and 43..53 flipped.
                LocLeft = Location.X - pixonapiece.DrawOrigin.X;
                LocRight = Location.X + (pixonapiece.DrawRect.Width - pixonapiece.DrawOrigin.X);
            }
            else
            {
                LocLeft = Location.X - (pixonapiece.DrawRect.Width - pixonapiece.DrawOrigin.X);
                LocRight = Location.X + pixonapiece.DrawOrigin.X;
            }

            LocTop = Location.Y - pixonapiece.DrawOrigin.Y;
            LocBottom = Location.Y + (pixonapiece.DrawRect.Height - pixonapiece.DrawOrigin.Y);

            if (IsFirstPiece)
            {
                LeftMostPoint = LocLeft;
                RightMostPoint = LocRight;
                TopMostPoint = LocTop;
                BottomMostPoint = LocBottom;
            }
            else
            {
                // Min for left/top and max for right/bottom, so the box can only grow.
                LeftMostPoint = Math.Min(LocLeft, LeftMostPoint);
                RightMostPoint = Math.Max(LocRight, RightMostPoint);
                TopMostPoint = Math.Min(LocTop, TopMostPoint);
                BottomMostPoint = Math.Max(LocBottom, BottomMostPoint);
            }
        }




    }
}
