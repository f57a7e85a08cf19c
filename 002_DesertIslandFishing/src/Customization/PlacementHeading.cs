/*
 * Draws a full-window-wide banner, 60 units tall, tinted from a white pixel, with a title and
 * subtitle that slide down into place. The lerp runs from -1 to 0 after a 0.5 delay, and
 * UpdatePlacementHeading turns it into a vertical offset of Value * 200 that the banner and both
 * texts share. SetPositionsOnRotate puts the banner below the device's top space and task bar and
 * places the texts inside it.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI;
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.Customization
{
    class PlacementHeading : GameObject
    {
        LerpHandler_Float lerper;
        GameObject Text;
        GameObject SubText;
        Vector2 vScale;

        string textToDraw;
        string subTextToDraw;

        Vector2 LerpOffset;

        public PlacementHeading(string text, string subText)
        {
            Text = new GameObject();
            SubText = new GameObject();

            this.textToDraw = text;
            this.subTextToDraw = subText;

            DrawRect = Game1.WHitePixelRect;
            SetAllColoursfromBytes(255, 90, 128);

            // Scale for a one-pixel source, so this is also the banner's size in units.
            vScale = new Vector2(MobileDeviceFrame.WindowWidth, 60);

            lerper = new LerpHandler_Float();
            this.lerper.SetLerp(true, -1f, 0f, 3f, false);
            lerper.SetDelay(0.5f);
        }
        public void UpdatePlacementHeading(float DeltaTime) 
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // For example, a Value of -0.5 draws everything 100 units above its resting place.
            this.LerpOffset = new Vector2(0f, this.lerper.Value * 200f);
        }

        public void DrawPlacementHeading() 
        {
           
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, LerpOffset, vScale);
            TextFunctions.DrawTextWithDropShadow(this.textToDraw, this.Text.scale, this.Text.vLocation + LerpOffset, this.Text.GetColour(), this.Text.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
            TextFunctions.DrawTextWithDropShadow(this.subTextToDraw, this.SubText.scale, this.SubText.vLocation + LerpOffset, this.SubText.GetColour(), this.SubText.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
        }
        public float GetYPositionAndHeight()
        {
            // Bottom edge of the banner at rest, without the slide offset.
            return vLocation.Y + vScale.Y;
        }
        public void SetPositionsOnRotate()
        {
            this.Text.scale = OrientationMath.GetScaleToMatchRotation(3f, false);
            this.SubText.scale = OrientationMath.GetScaleToMatchRotation(2.5f, false);

            this.vLocation.X = DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace;
            this.vLocation.Y = DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace + DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight;


            this.Text.vLocation = vLocation + new Vector2(10, 10);
            // Subtitle sits 20 below the title, which is inset 10 from the banner's corner.
            this.SubText.vLocation = this.Text.vLocation + new Vector2(0, 20);
        }
    }
}
