/*
 * Finds where a dropped item meets the island by looking for opaque island pixels beneath points
 * given relative to the island's draw origin. Both checks turn an offset into a column and a start
 * row inside the island's draw rectangle. They then ask the shared island collision object for the
 * first opaque pixel below that spot and turn its row back into a distance from the island origin.
 * SetUpIslandCollision creates that shared object and has to run before either check.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Buttons;
using System.Collections.Generic;
using DesertIslandFishing.WorldRenderer.Island;

namespace DesertIslandFishing.Customization.FIleGenerator
{
    internal class IslandDropCollision
    {
        /// <summary>
        /// Static, so every instance shares the one collision object created by
        /// SetUpIslandCollision.
        /// </summary>
        private static IslandCollision islandcollsion;

        /// <summary>
        /// Repeated calls keep the first instance instead of replacing it.
        /// </summary>
        public void SetUpIslandCollision()
        {
            if (islandcollsion == null)
                islandcollsion = new IslandCollision();
        }

        /// <summary>
        /// Tests every collision point of an item against the island and returns true if any point
        /// hits an opaque pixel. For Up or Down falls the best result goes into TargetOrigin.X, and
        /// for Left or Right falls into TargetOrigin.Y. When nothing collides, TargetOrigin is left
        /// as it was.
        /// </summary>
        public bool CheckItemCollisionPointsWithIslandCollision(ref Vector2 location, ref List<Vector2> collisionPoints, ref Vector2 TargetOrigin, DirectionPressed directionFalling)
        {
            Rectangle islandrect = IslandManager.island.IslandMass.DrawRect;
            bool IsColliding = false;
            // Holds the largest tmpAmount seen so far. A value of 0 means none yet, so a later
            // point also replaces a stored result of exactly 0.
            float MinLengthtoIsland = 0;
            for (int i = 0; i < collisionPoints.Count; i++)
            {
                if (directionFalling == DirectionPressed.Down || directionFalling == DirectionPressed.Up)
                {
                    // For vertical falls, location.Y together with the point's X gives the
                    // position across the island. This means location's axes are swapped relative
                    // to the island here. An upward fall takes location.Y with the opposite sign.
                    float x = directionFalling == DirectionPressed.Down ? location.Y + collisionPoints[i].X : collisionPoints[i].X - location.Y;
                    //calculate the values
                    if (x <= IslandManager.island.IslandMass.DrawOrigin.X && -x <= islandrect.Width - IslandManager.island.IslandMass.DrawOrigin.X)
                    {
                        // A point is only sampled when its offset lies between originX minus the
                        // width and originX. xDist then becomes a column counted from the
                        // rectangle's left edge, and yDist a row counted from its top.
                        int yDist;
                        int xDist;
                        if (directionFalling == DirectionPressed.Down)
                        {
                            yDist = (int)(IslandManager.island.IslandMass.DrawOrigin.Y + (location.X + collisionPoints[i].Y));
                            xDist = (int)(IslandManager.island.IslandMass.DrawOrigin.X - (location.Y + collisionPoints[i].X));
                        }
                        else // fish is falling up
                        {
                            yDist = (int)(IslandManager.island.IslandMass.DrawOrigin.Y - (location.X + collisionPoints[i].Y));
                            // For an upward fall location and the point's vertical offset are
                            // applied with the opposite sign to the Down case.
                            xDist = (int)(IslandManager.island.IslandMass.DrawOrigin.X + (location.Y - collisionPoints[i].X));
                        }
                        //get collision points
                        var Success = false;
                        int yPos = islandrect.Y + yDist;
                        // A point above the island starts its search at the top row. The search
                        // length still uses the unclamped yDist, so it grows by the same amount.
                        if (yPos < islandrect.Y)
                            yPos = islandrect.Y;
                        // The result is used as an absolute row: it is bounded by the rectangle
                        // bottom and then measured from the rectangle top.
                        int TopArea =
                            islandcollsion.GetFirstVerticalOpaquePixel(
                                islandrect.X + xDist, yPos, out Success, true, islandrect.Height - yDist);
                        //check if there is a collision
                        if (Success && TopArea <= (islandrect.Y + islandrect.Height))
                        {
                            // Example: origin Y 50, rectangle top 300, opaque row 330 and point Y
                            // offset 5 give TopArea = -30 and tmpAmount = 50 - 30 - 5 = 15.
                            TopArea = (islandrect.Y - TopArea);
                            float tmpAmount = IslandManager.island.IslandMass.DrawOrigin.Y + TopArea - collisionPoints[i].Y;
                            //reset the value min
                            if (tmpAmount > MinLengthtoIsland || MinLengthtoIsland == 0)
                            {
                                MinLengthtoIsland = tmpAmount;
                                TargetOrigin.X = tmpAmount;
                                // For a Down fall the stored X is negated, matching the sign swap
                                // applied to location.Y above.
                                if (directionFalling == DirectionPressed.Down)
                                    TargetOrigin.X = -TargetOrigin.X;
                            }
                            IsColliding = true;
                        }
                    }
                }
                else if (directionFalling == DirectionPressed.Left || directionFalling == DirectionPressed.Right)
                {
                    // Horizontal falls use location and the points on their own axes. Example:
                    // origin X 100 and width 200 let an offset of 30 pass, since -30 <= 100, and
                    // give xDist = 70.
                    if (location.X + collisionPoints[i].X <= IslandManager.island.IslandMass.DrawOrigin.X && -(collisionPoints[i].X + location.X) <= islandrect.Width - IslandManager.island.IslandMass.DrawOrigin.X)
                    {
                        //calculate the values

                        int yDist = (int)(IslandManager.island.IslandMass.DrawOrigin.Y - (location.Y + collisionPoints[i].Y));

                        int xDist = (int)(IslandManager.island.IslandMass.DrawOrigin.X - (location.X + collisionPoints[i].X));



                        //get collision points
                        bool Success;
                        int yPos = islandrect.Y + yDist;
                        if (yPos < islandrect.Y)
                            yPos = islandrect.Y;
                        int TopArea =
                            islandcollsion.GetFirstVerticalOpaquePixel(
                                islandrect.X + xDist, yPos, out Success, true, islandrect.Height - yDist);
                        //check if there is a collision
                        if (Success && TopArea <= (islandrect.Y + islandrect.Height))
                        {
                            TopArea = (islandrect.Y - TopArea);
                            float tmpAmount = IslandManager.island.IslandMass.DrawOrigin.Y + TopArea - collisionPoints[i].Y;
                            //reset the value min
                            if (tmpAmount > MinLengthtoIsland || MinLengthtoIsland == 0)
                            {
                                MinLengthtoIsland = tmpAmount;
                                TargetOrigin.Y = tmpAmount;
                            }
                            IsColliding = true;
                        }
                    }
                }
            }

            return IsColliding;
        }

        /// <summary>
        /// Single-point version of the check. It writes the surface height under the given relative
        /// origin into TargetrawOriginY. It returns false and leaves that value unchanged when the
        /// offset is outside the island width or no opaque pixel is found.
        /// </summary>
        public bool GetPositionFromIsland(ref Vector2 DrawOriginOfDropedObjectRaativeToIslandDrawOrigin, ref float TargetrawOriginY)
        {
            Rectangle islandrect = IslandManager.island.IslandMass.DrawRect;
            bool IsColliding = true;
            if (DrawOriginOfDropedObjectRaativeToIslandDrawOrigin.X > IslandManager.island.IslandMass.DrawOrigin.X)
                IsColliding = false;
            else if (-DrawOriginOfDropedObjectRaativeToIslandDrawOrigin.X > islandrect.Width - IslandManager.island.IslandMass.DrawOrigin.X)
                IsColliding = false;
            else
            {
                //calculate the values

                int yDist = 0;
                yDist = (int)(IslandManager.island.IslandMass.DrawOrigin.Y - DrawOriginOfDropedObjectRaativeToIslandDrawOrigin.Y);

                int xDist = (int)(IslandManager.island.IslandMass.DrawOrigin.X - DrawOriginOfDropedObjectRaativeToIslandDrawOrigin.X);

                //get collision points
                bool Success;
                // Like the per-point check, the start row is clamped to the island top, but the
                // result is not bounded by the island bottom.
                int yPos = islandrect.Y + yDist;
                if (yPos < islandrect.Y)
                    yPos = islandrect.Y;
                int TopArea =
                    islandcollsion.GetFirstVerticalOpaquePixel(
                        islandrect.X + xDist, yPos, out Success, true, islandrect.Height - yDist);
                //check if there is a collision
                if (Success)
                {
                    TopArea = (islandrect.Y - TopArea);
                    // No collision point offset is subtracted here, so the result is the surface
                    // height itself, relative to the island origin.
                    TargetrawOriginY = IslandManager.island.IslandMass.DrawOrigin.Y + TopArea;
                }
                else
                    IsColliding = false;
            }

            return IsColliding;
        }
    }
}
