/*
 * Draws one solid-coloured rectangle behind the fish location panel by stretching a one-pixel
 * white sprite with a per-axis scale. SetPositionsOnRotate must run before DrawLFrame, because it
 * sets the size and place that the draw uses. LocationInfoManager passes in the icon height, so
 * the landscape frame grows with the icon.
 */
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using SEngine;


namespace DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo
{
    class LFrame : GameObject
    {
        Vector2 vScale;

        public LFrame() 
        {
            this.DrawRect = Game1.WHitePixelRect;
            this.SetAllColoursfromBytes(238, 212, 156);
        }

        public void DrawLFrame(Vector2 Offset) 
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, this.vScale);
        }
        public void SetPositionsOnRotate(Vector2 Offset,float locIconSize)
        {
            if (Orientation.IsLandscape)
            {
                // Landscape makes the frame 420 scaled units wide. Its height is the icon height,
                // adjusted by the screen ratio, plus 20 scaled units of padding, and it is drawn
                // from its top-left corner at Offset.
                this.vScale = new Vector2((420 * FlagSettings.ScaleFactorForSteam), locIconSize * Sengine.ScreenRatioUpwardsMultiplier.Y + 20 * FlagSettings.ScaleFactorForSteam);
                this.vLocation = Vector2.Zero;
                this.vLocation += Offset;
                this.SetDrawOriginToPoint(DrawOriginPosition.TopLeft);
            }
            else
            {
                vLocation = Vector2.Zero;
                // Portrait uses a fixed 285 by 195 box, and only its width is widened for the
                // portrait screen.
                this.vScale = new Vector2(285, 195);
                this.vScale.X *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant ;

            }
        }
       

    }
}
