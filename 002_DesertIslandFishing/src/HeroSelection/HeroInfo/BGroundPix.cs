/*
 * Draws a white-pixel panel centred on the reference screen, one window width plus 2 wide and the
 * screen height minus the device top space tall. The size is fixed when the object is constructed.
 */
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.HeroSelection.HeroInfo
{
    class BGroundPix : GameObject
    {
        Vector2 VScale;
        public BGroundPix()
        {
            // The extra 2 units of width slightly overlap the device window edges.
            VScale = new Vector2(MobileDeviceFrame.WindowWidth + 2, Sengine.ReferenceScreenRes.Y - MobileDeviceFrame.TopSpace);
            this.DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            vLocation = Sengine.ReferenceScreenRes * 0.5f;
        }

        public void DrawBGroundPix(Vector2 Offset)
        {
            DrawBGroundPix(Offset, AssetContainer.pointspritebatch);
          
        }

        public void DrawBGroundPix(Vector2 Offset, Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch,AssetContainer.SpriteSheet, Offset, VScale);
        }

        public void SetPositiinsOnRotate()
        {
           
        }
    }
}
