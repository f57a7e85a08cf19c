/*
 * Shows the current casting depth as text such as "12 m", drawn at its own location plus the bar
 * position passed in.
 */
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame
{
    class MeterReadOut : GameObject
    {
        private int CurrentDepth;
        public MeterReadOut()
        {
            this.CurrentDepth = 0;
        }

        public void UpdateMeterReadOut(int _CurrentDepth)
        {
            this.CurrentDepth = _CurrentDepth;
        }
        public void DrawMeterReadOut(Vector2 BarLocation)
        {
            TextFunctions.DrawJustifiedText(this.CurrentDepth.ToString() + " m", this.scale, this.vLocation + BarLocation, this.GetColour(), this.fAlpha, AssetContainer.ArcadeFont, AssetContainer.pointspritebatch, false);
        }
        public void SetPositionsOnRotate()
        {
            // The scale follows the rotation, and the text sits 50 units above the bar in
            // landscape and 40 in portrait.
            this.scale = OrientationMath.GetScaleToMatchRotation(1.2f);
            if(Orientation.IsLandscape == true)
            {
                this.vLocation = new Vector2(0, -50);
            }
            else
            {
                this.vLocation = new Vector2(0, -40);
            }
        }
    }
}
