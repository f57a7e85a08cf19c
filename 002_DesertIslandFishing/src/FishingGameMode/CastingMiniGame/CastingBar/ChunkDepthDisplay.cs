/*
 * Draws the depth marker for one casting bar section: a thin bar stretched to the widest section
 * width and, except on Treasure Island, the depth number beside it. The depth is fixed at
 * construction. SetPositionsOnRotate sizes the marker and places it at the section top after each
 * layout change, and DrawChunkDepthDisplay renders both parts at the section's screen position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar
{
    class ChunkDepthDisplay : GameObject
    {
        int depth;

        Vector2 VScale;

        GameObject TextThing;

        bool DoNotDraw;

        internal ChunkDepthDisplay(int _depth)
            : base()
        {
            this.depth = _depth;

            this.DrawRect = Game1.WHitePixelRect;
            this.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
                        
            this.TextThing = new GameObject(); 

            // Decided once at construction, so the island in effect when the section is built is
            // the one that counts.
            this.DoNotDraw = GameFlags.GetIslandName() == WorldRenderer.Island.IslandName.TreasureIsland;
        }

        internal void UpdadeChunkDepth()
        {
        }

        internal void DrawChunkDepthDisplay(Vector2 ChunkPos)
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, ChunkPos, VScale);

            if (this.DoNotDraw == false)
            {
                TextFunctions.DrawJustifiedText(depth.ToString(), TextThing.scale, this.vLocation + ChunkPos, TextThing.GetColour(), this.fAlpha, AssetContainer.OutlineFont, AssetContainer.pointspritebatch, false, false);
            }
        }

        internal void SetPositionsOnRotate(float YLocation)
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(2f);

            this.VScale.X = OrientationMath.GetScaleToMatchRotation(CastingBarPiecesManager.Widest);
            // The bar is two units tall before the orientation multiplier, and its width follows
            // the widest section so every marker spans the whole bar.
            this.VScale.Y = 2;

            this.vLocation.Y = YLocation;

            this.TextThing.scale = OrientationMath.GetScaleToMatchRotation(1f);

            if (Orientation.IsLandscape == true)
            {
                this.VScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                this.VScale.Y *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
        }
    }
}
