/*
 * Places, moves and drops one decoration item on the island and draws it from the fish texture,
 * positioned relative to the island. Its placement is held as a draw-origin offset:
 * MovePlaceableItem converts a world point into that offset, and DrawPlaceableItem sets vLocation
 * to the island's location on every draw. The item's RotationOffset picks a fall direction, which
 * sets the rotation, the anchor point and the axis mapping used by MovePlaceableItem, GetCenter
 * and GetCenterX. DropPlaceableItem hands the fall to a DropPosCalculator that UpdatePlaceableItem
 * advances. The last landing spot that isn't in the sea is kept for warping back.
 */
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.Customization.IslandDrop;
using System.Collections.Generic;
using DesertIslandFishing.TackleBox;
using DesertIslandFishing.Customization.FIleGenerator;
using DesertIslandFishing.WorldRenderer.Island;
using SEngine.Buttons;
using DesertIslandFishing.WorldRenderer;

namespace DesertIslandFishing.Customization
{
    class PlaceableItem : GameObject
    {
        /// <summary>
        /// Null until the first DropPlaceableItem; UpdatePlaceableItem only uses it while
        /// IsBeingDropped is set, and only DropPlaceableItem sets that flag.
        /// </summary>
        DropPosCalculator dropPosCalculator;
        bool IsBeingDropped;
        public int ItemIndex;
        List<Vector2> collisionPoints;
        /// <summary>
        /// Holds X, Y as the draw origin and Z as the item index for a restored item; it stays null
        /// for an item made by the first constructor.
        /// </summary>
        public Vector3Int originalData;
        /// <summary>
        /// Fall weight, taken from the entry's BarMovementSpeed and passed to the drop calculator.
        /// </summary>
        int weight;
        /// <summary>
        /// Anchor chosen for the fall direction, with no position added; DrawOrigin is this plus an
        /// offset.
        /// </summary>
        Vector2 RotatedOrigin;
        public DirectionPressed directionfalling;
        Vector2 Fallvector;
        /// <summary>
        /// Last landing spot not in the sea, used as the warp-back target.
        /// </summary>
        Vector2 lastKnownDroppedLocation;
        
        /// <summary>
        /// Creates a new item whose index is the player's ProductArrayIndexToPlace, placed at a
        /// world-space point.
        /// </summary>
        public PlaceableItem(Player player, FishCollisionPoints collisions, Vector2 LocationInWorldSpace) : base() 
        {
            this.ItemIndex = player.livestats.ProductArrayIndexToPlace;
            this.collisionPoints = collisions.GetFishColliderPoints(ItemIndex);

            DrawRect = player.fishdata.fish[ItemIndex].DrawRect;
            weight = player.fishdata.fish[ItemIndex].BarMovementSpeed;

            // Defaults used for a RotationOffset of 0, or any value other than 90, 180 and 270:
            // the item falls down, anchored at bottom centre.
            directionfalling = DirectionPressed.Bottom;
            Fallvector = new Vector2(0, 1);
            SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);

            int rotationOffset = player.fishdata.fish[ItemIndex].RotationOffset;

            // For example, 90 makes the item fall along +X, anchored at centre-left.
            if (rotationOffset == 90)
            {
                Fallvector = new Vector2(1, 0);
                directionfalling = DirectionPressed.Left;
                SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            }
            else if (rotationOffset == 180)
            {
                directionfalling = DirectionPressed.Top;
                SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
                Fallvector = new Vector2(0, -1);
            }
            else if (rotationOffset == 270)
            {
                Fallvector = new Vector2(-1, 0);
                directionfalling = DirectionPressed.Right;
                SetDrawOriginToPoint(DrawOriginPosition.RightCentre);
            }

            RotatedOrigin = DrawOrigin;
            // Must come after RotatedOrigin is set, since MovePlaceableItem adds its offset to it.
            MovePlaceableItem(LocationInWorldSpace);

            Rotation = MathStuff.GetDegreesToRadians((float)player.fishdata.fish[ItemIndex].RotationOffset);
        }
        /// <summary>
        /// Restores a saved item: original.Z is the index, and X, Y are used directly as the draw
        /// origin instead of going through MovePlaceableItem.
        /// </summary>
        public PlaceableItem(Player player, FishCollisionPoints collisions, Vector3Int original) : base()
        {
            this.ItemIndex = original.Z;

            // Collision points are loaded only when a FishCollisionPoints object is passed in.
            if (collisions != null)
            {
                this.collisionPoints = collisions.GetFishColliderPoints(ItemIndex);
            }

            DrawRect = player.fishdata.fish[ItemIndex].DrawRect;
            originalData = original;
            weight = player.fishdata.fish[ItemIndex].BarMovementSpeed;

            directionfalling = DirectionPressed.Bottom;
            Fallvector = new Vector2(0, 1);
            SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);

            float R = player.fishdata.fish[ItemIndex].RotationOffset;

            if (R == 90)
            {
                Fallvector = new Vector2(1, 0);
                directionfalling = DirectionPressed.Left;
                SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            }
            else if (R == 180)
            {
                directionfalling = DirectionPressed.Top;
                Fallvector = new Vector2(0, -1);
                SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
            }
            else if (R == 270)
            {
                Fallvector = new Vector2(-1, 0);
                directionfalling = DirectionPressed.Right;
                SetDrawOriginToPoint(DrawOriginPosition.RightCentre);
            }

            RotatedOrigin = DrawOrigin;

            // The saved X, Y replace the anchor for drawing, while RotatedOrigin keeps the anchor
            // for later moves.
            DrawOrigin = new Vector2(original.X, original.Y);

            Rotation = MathStuff.GetDegreesToRadians(R);
            // The restored position counts as a valid landing for warping back.
            lastKnownDroppedLocation = DrawOrigin;
        }
        public void DropPlaceableItem(Vector2 LocationInWorldSpace, IslandDropCollision islandcollision) 
        {
            IsBeingDropped = true;
            // Each drop builds a new calculator, so any earlier fall state is discarded.
            dropPosCalculator = new DropPosCalculator(LocationInWorldSpace, RotatedOrigin, collisionPoints, islandcollision, weight, directionfalling);

            // A landing is recorded only when it isn't in the sea, so an earlier valid spot
            // survives a drop into the sea.
            if (!dropPosCalculator.WillDropIntoSea())
            {
                this.lastKnownDroppedLocation = dropPosCalculator.GetTargetPosition(directionfalling);
            }
        }
        public void WarpBackToIsland()
        {
            if (dropPosCalculator != null)
            {
                dropPosCalculator.WarpBackToPrevLocation(lastKnownDroppedLocation);
            }
        }
        public void UpdatePlaceableItem(float DeltaTime) 
        {
            if (IsBeingDropped)
            {
                dropPosCalculator.UpdateDropPosCalculator(DeltaTime, Fallvector, directionfalling);
            }
        }
        public void ForceDropItem()
        {
            if (dropPosCalculator != null) 
            {
                // After forcing the fall, an item that lands in the sea is sent back to the last
                // valid spot.
                dropPosCalculator.ForceDrop(directionfalling);

                if (dropPosCalculator.WillDropIntoSea()) 
                {
                    dropPosCalculator.WarpBackToPrevLocation(lastKnownDroppedLocation);
                }
            }
        }
        public bool HasDroppedIntoSea()
        {
            // False before the item has ever been dropped.
            return dropPosCalculator != null && dropPosCalculator.HasDroppedIntoSea();
            
        }
        
        public void MovePlaceableItem(Vector2 LocationInWorldSpace) 
        {
            // Moving cancels any fall, so drawing stops reading the calculator's offset.
            IsBeingDropped = false;

            // World to island-local space: subtract the island's location, divide by its scale,
            // then negate both axes.
            Vector2 newOffset = LocationInWorldSpace - IslandManager.island.vLocation;
            newOffset = newOffset / IslandManager.island.scale;
            newOffset.X = -newOffset.X;
            newOffset.Y = -newOffset.Y;

            // The Y axis is corrected by the multipliers for the current orientation.
            if (Orientation.IsLandscape)
            {
                newOffset.Y *= Sengine.ScreenRationReductionMultiplier.Y;
            }
            else 
            {
                newOffset.Y *= Sengine.BaseUpwardsDifferentialBetweenRotations;
                newOffset.Y *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }

            // The offset is mapped into the sprite's unrotated frame. For example, (6,-2) becomes
            // (-2,-6) when falling Left and (2,6) when falling Right; Top flips both signs.
            if (directionfalling == DirectionPressed.Top)
            {
                newOffset.Y *= -1;
                newOffset.X = -newOffset.X;
            }
            else if (directionfalling == DirectionPressed.Left || directionfalling == DirectionPressed.Right)
            {
                float temp = newOffset.Y;
                newOffset.Y = newOffset.X;
                newOffset.X = temp;

                if (directionfalling == DirectionPressed.Left)
                {
                    newOffset.Y *= -1;
                }
                else
                {
                    newOffset.X *= -1;
                }
            }

            DrawOrigin = RotatedOrigin + newOffset;
        }
        public void DrawPlaceableItem() 
        {
            // Re-anchored to the island on every draw so the item follows the island's movement.
            vLocation = IslandManager.island.vLocation;

            if (IsBeingDropped)
            {
                // While falling, the calculator's offset replaces the one set by
                // MovePlaceableItem.
                DrawOrigin = RotatedOrigin + this.dropPosCalculator.Extra_DrawOrigin;
            }

            WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.FishTexture);
        }
        public float GetCenterX()
        {
            // Half the scaled width along the horizontal axis; for example, a 40x20 DrawRect at
            // scale 2 gives 40 for Top or Bottom and 20 for Left or Right.
            if (directionfalling == DirectionPressed.Top || directionfalling == DirectionPressed.Bottom)
            {
                return (DrawRect.Width * scale) / 2;
            }
            else
            {
                return (DrawRect.Height * scale) / 2;
            }
        }
        public Vector2 GetCenter()
        {
            // Signs follow the fall direction; for example, 40x20 at scale 2 gives (40,20) for
            // Bottom and (20,-40) for Right, and zero for any other direction.
            Vector2 positionOffset = Vector2.Zero;

            switch (directionfalling)
            {
                case DirectionPressed.Top:
                    {
                        positionOffset.X = -DrawRect.Width;
                        positionOffset.Y = -DrawRect.Height;
                        break;
                    }
                case DirectionPressed.Bottom:
                    {
                        positionOffset.X = DrawRect.Width;
                        positionOffset.Y = DrawRect.Height;
                        break;
                    }
                case DirectionPressed.Right:
                    {
                        positionOffset.X = DrawRect.Height;
                        positionOffset.Y = -DrawRect.Width;
                        break;
                    }
                case DirectionPressed.Left:
                    {
                        positionOffset.X = -DrawRect.Height;
                        positionOffset.Y = DrawRect.Width;
                        break;
                    }
            }

            return positionOffset * this.scale * 0.5f;
        }
        public void SetPositionsOnRotate() 
        {
            // Copies the island's scale; GetCenter and GetCenterX use it, so those return
            // island-scaled values only after this call.
            this.scale = IslandManager.island.scale;
        }
        
    }
}
