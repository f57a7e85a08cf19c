/*
 * Draws a computer mouse from four sprite sheet pieces: body, tail, and left and right button
 * overlays. The button overlays start invisible. A click gives one button a cyan (correct) or pink
 * (wrong) tint and starts an alpha change, which UpdateMouseObject moves forward each frame. All
 * pieces are drawn at the body's vLocation, and SetPositionsOnRotate sets one shared scale for
 * them.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.MiniGame_Mouse
{
    class MouseObject : GameObject
    {
        GameObject MouseTail;
        GameObject LeftMouseButton;
        GameObject RightMouseButton;

        public MouseObject() : base()
        {
            DrawRect = new Rectangle(0, 397, 71, 136);
            MouseTail = new GameObject();
            MouseTail.DrawRect = new Rectangle(0, 331, 76, 65);
            // The tail's origin sits at its bottom, 2.5 units in from the left, so it hangs upward
            // from the mouse position.
            MouseTail.DrawOrigin = new Vector2(2.5f, MouseTail.DrawRect.Height);
            DrawOrigin.X = DrawRect.Width/2;

            LeftMouseButton = new GameObject();
            LeftMouseButton.DrawRect = new Rectangle(72, 397, 36, 53);
            // The left button's origin is near its right edge (35.5 of 36) and the right button's
            // near its left edge (0.5), so the two meet at the body's horizontal centre.
            LeftMouseButton.DrawOrigin.X = 35.5f;

            RightMouseButton = new GameObject();
            RightMouseButton.DrawRect = new Rectangle(107, 397, 36, 53);
            RightMouseButton.DrawOrigin.X = 0.5f;

            // Both buttons stay hidden until a click.
            RightMouseButton.SetAlpha(0);
            LeftMouseButton.SetAlpha(0);
        }

        public void CLickedButton(bool WasLeftButton, bool WasCorrect)
        {
            if(WasLeftButton)
                DoClick(LeftMouseButton, WasCorrect);
            else
                DoClick(RightMouseButton, WasCorrect);
        }

        void DoClick(GameObject button, bool WasCorrect)
        {
            // Starts an alpha animation that UpdateColours moves forward each frame.
            button.SetAlpha(false, 0.3f, 1, 0);
            if (WasCorrect)
                button.SetAllColours(ColourData.CGA_Cyan);
            else
                button.SetAllColours(ColourData.CGA_Pink);
        }

        public void UpdateMouseObject(float DeltaTime)
        {
            LeftMouseButton.UpdateColours(DeltaTime);
            RightMouseButton.UpdateColours(DeltaTime);
        }
        public void DrawMouseObject(Vector2 Offset)
        {
            // Draw order puts the right button and tail behind the body and the left button in
            // front of it.
            RightMouseButton.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, vLocation + Offset);
            MouseTail.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, vLocation + Offset);
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
            LeftMouseButton.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, vLocation + Offset);
        }
        public void SetPositionsOnRotate()
        {
            // Portrait uses 3.5 instead of 3 when sizing the mouse.
            float MousePuttingThingsOffScreen = 3;

            if (!Orientation.IsLandscape)
                MousePuttingThingsOffScreen = 3.5f;

            scale = OrientationMath.GetScaleToMatchRotation(MousePuttingThingsOffScreen, false);
            // Landscape is scaled down further by the engine's vertical reduction multiplier.
            if(Orientation.IsLandscape)
                scale *= Sengine.ScreenRationReductionMultiplier.Y;

            RightMouseButton.scale = scale;
            MouseTail.scale = scale;

            // The tail is drawn at 0.4 alpha in landscape and fully opaque in portrait.
            if (Orientation.IsLandscape)
                MouseTail.SetAlpha(0.4f);
            else
                MouseTail.SetAlpha(1);

            LeftMouseButton.scale = scale;
        }
    }
}
