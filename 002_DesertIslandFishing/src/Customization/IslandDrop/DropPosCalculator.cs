using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Buttons;
using DesertIslandFishing.Customization.FIleGenerator;
using DesertIslandFishing.WorldRenderer.Island;

namespace DesertIslandFishing.Customization.IslandDrop
{
    /// <summary>
    /// The fall of an item let go over the island. Where it lands is worked out once, when it is
    /// let go: the item's collision points against the island's solid pixels below it. With no
    /// ground below, it falls past the island into the sea.
    ///
    /// Positions are kept as an offset from the island's draw position in island pixels (down the
    /// screen is a smaller Y), the same offset PlaceableItem turns into its draw origin; the item's
    /// own draw origin offset, turned for its rotation, is Extra_DrawOrigin.
    /// </summary>
    class DropPosCalculator
    {
        /// <summary>
        /// The item's draw origin, relative to its rotated origin, at the current point of the fall.
        /// </summary>
        public Vector2 Extra_DrawOrigin;

        Vector2 RotatedOrigin;
        DirectionPressed direction;

        Vector2 IslandOffset;
        float TargetY;
        float Speed;
        float Acceleration;

        bool DropsIntoSea;
        bool Landed;
        bool InSea;

        /// <summary>
        /// How far below the point it was let go an item missing the island falls before it is
        /// in the sea.
        /// </summary>
        internal const float SeaFallDistance = 300f;

        public DropPosCalculator(Vector2 LocationInWorldSpace, Vector2 _RotatedOrigin, List<Vector2> collisionPoints, IslandDropCollision islandcollision, int weight, DirectionPressed directionfalling)
        {
            RotatedOrigin = _RotatedOrigin;
            direction = directionfalling;
            // Heavier items fall faster.
            Acceleration = 400f + 40f * MathHelper.Clamp(weight, 0, 20);

            IslandOffset = -(LocationInWorldSpace - IslandManager.island.vLocation) / IslandManager.island.scale;
            if (Orientation.IsLandscape)
            {
                IslandOffset.Y *= Sengine.ScreenRationReductionMultiplier.Y;
            }
            else
            {
                IslandOffset.Y *= Sengine.BaseUpwardsDifferentialBetweenRotations;
                IslandOffset.Y *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }

            DropsIntoSea = !FindLandingY(collisionPoints, islandcollision, out TargetY);
            if (DropsIntoSea)
            {
                TargetY = IslandOffset.Y - SeaFallDistance;
            }

            Extra_DrawOrigin = ToItemFrame(IslandOffset);
        }

        /// <summary>
        /// Asks the island collision for the ground under the item. The collision check takes the
        /// position, and gives the landing height, in a different arrangement for each way an item
        /// can be turned.
        /// </summary>
        bool FindLandingY(List<Vector2> collisionPoints, IslandDropCollision islandcollision, out float LandingY)
        {
            LandingY = IslandOffset.Y;
            if (collisionPoints == null || collisionPoints.Count == 0 || islandcollision == null)
                return false;

            Vector2 location;
            Vector2 target = Vector2.Zero;
            DirectionPressed checkdirection;
            switch (direction)
            {
                case DirectionPressed.Top:
                case DirectionPressed.Up:
                    checkdirection = DirectionPressed.Up;
                    location = new Vector2(IslandOffset.Y, -IslandOffset.X);
                    break;
                case DirectionPressed.Left:
                case DirectionPressed.Right:
                    checkdirection = direction;
                    location = IslandOffset;
                    break;
                default:
                    checkdirection = DirectionPressed.Down;
                    location = new Vector2(-IslandOffset.Y, IslandOffset.X);
                    break;
            }

            if (!islandcollision.CheckItemCollisionPointsWithIslandCollision(ref location, ref collisionPoints, ref target, checkdirection))
                return false;

            if (checkdirection == DirectionPressed.Down)
                LandingY = -target.X;
            else if (checkdirection == DirectionPressed.Up)
                LandingY = target.X;
            else
                LandingY = target.Y;
            return true;
        }

        /// <summary>
        /// Turns an island offset into the item's own frame, as PlaceableItem does when moving.
        /// </summary>
        Vector2 ToItemFrame(Vector2 offset)
        {
            if (direction == DirectionPressed.Top)
            {
                return new Vector2(-offset.X, -offset.Y);
            }
            if (direction == DirectionPressed.Left)
            {
                return new Vector2(offset.Y, -offset.X);
            }
            if (direction == DirectionPressed.Right)
            {
                return new Vector2(-offset.Y, offset.X);
            }
            return offset;
        }

        public bool WillDropIntoSea()
        {
            return DropsIntoSea;
        }

        public bool HasDroppedIntoSea()
        {
            return InSea;
        }

        /// <summary>
        /// The draw origin the item has once it has landed.
        /// </summary>
        public Vector2 GetTargetPosition(DirectionPressed directionfalling)
        {
            return RotatedOrigin + ToItemFrame(new Vector2(IslandOffset.X, TargetY));
        }

        /// <summary>
        /// Ends the fall at a draw origin the item had before (its last landing place).
        /// </summary>
        public void WarpBackToPrevLocation(Vector2 PreviousDrawOrigin)
        {
            Extra_DrawOrigin = PreviousDrawOrigin - RotatedOrigin;
            Landed = true;
            InSea = false;
        }

        /// <summary>
        /// Falls with growing speed along the item's fall direction (Fallvector, in its own frame)
        /// until the landing height.
        /// </summary>
        public void UpdateDropPosCalculator(float DeltaTime, Vector2 Fallvector, DirectionPressed directionfalling)
        {
            if (Landed)
                return;

            Speed += Acceleration * DeltaTime;
            float Distance = Speed * DeltaTime;

            if (IslandOffset.Y - Distance <= TargetY || TargetY > IslandOffset.Y)
            {
                ForceDrop(directionfalling);
                return;
            }

            IslandOffset.Y -= Distance;
            Extra_DrawOrigin -= Fallvector * Distance;
        }

        public void ForceDrop(DirectionPressed directionfalling)
        {
            IslandOffset.Y = TargetY;
            Extra_DrawOrigin = ToItemFrame(IslandOffset);
            Landed = true;
            InSea = DropsIntoSea;
        }
    }
}
