/*
 * Covers the device frame's screen area with a stretched white pixel, tinted either light grey at
 * 0.95 alpha for pop-ups or solid white. SetPositionsOnRotate must run before drawing because it
 * computes the size.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.GeneralUI.DeviceStuff;


    /*Device WHITEOUT*****************/
namespace DesertIslandFishing.GeneralUI.DeviceInformation
{
    class DeviceWhiteout : GameObject
    {
        Vector2 vScale;

        public DeviceWhiteout()
        {
            DrawRect = Game1.WHitePixelRect;
        }

        public void SetHalfColouredForPopUp()
        {
            SetAllColours(0.8f, 0.8f, 0.8f);
            SetAlpha(0.95f);
        }

        public void SetSolidWhite()
        {
            SetAlpha(1f);
            SetAllColours(1f, 1f, 1f);
        }

        public void UpdateDeviceWhiteout()
        {

        }

        public void DrawDeviceWhiteout(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
        }

        public void SetPositionsOnRotate()
        {
            // Width is the reference width less 1.8 times the frame's left space; height is the
            // reference height less the top space plus 20.
            vScale = new Vector2(Sengine.ReferenceScreenRes.X - MobileDeviceFrame.LeftSpace * 1.8f, Sengine.ReferenceScreenRes.Y - (MobileDeviceFrame.TopSpace + 10 + 10));

            SetDrawOriginToPoint(DrawOriginPosition.TopLeft);
            vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f, MobileDeviceFrame.TopSpace);

        }
    }
}
