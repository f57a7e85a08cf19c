/*
 * Draws the shop background sprite from source rectangle (0, 787, 350, 238), one unit inside the
 * device frame's top-left corner, with a scale recomputed on each rotation.
 */
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI.DeviceStuff;


namespace DesertIslandFishing.PalmPilot.Shop
{
    class ShopBG:SEngine.GameObject
    {
        public ShopBG()
        {
            DrawRect = new Rectangle(0, 787, 350, 238);
        }

        public void DrawShopBG(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
        }
        public void SetPositionsOnRotate()
        {
            vLocation.X = MobileDeviceFrame.LeftSpace - 1;
            vLocation.Y = MobileDeviceFrame.TopSpace - 1;
            
            // Landscape ends at 1.5 doubled, which is 3. Portrait uses the orientation scale for
            // 4, also doubled.
            scale = 1.5f;

            if (!Orientation.IsLandscape)
            {
                scale = OrientationMath.GetScaleToMatchRotation(4, false);
            }

            scale *= 2;
        }
    }
}
