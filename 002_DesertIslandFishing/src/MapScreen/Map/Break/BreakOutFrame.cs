/*
 * Draws one white pixel stretched into a bar near the bottom of the reference screen, anchored at
 * its top centre.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.MapScreen.Map.Break
{
    class BreakOutFrame : GameObject
    {
     
        Vector2 VScale;
        public BreakOutFrame()
        {
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
        }

        public void DrawBreakOutFrame(Vector2 Offset)
        {

             Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScale);
        }

        public void SetPositionsOnRotate()
        {
            // The scale is the pixel size of the stretched white pixel. For example, with
            // LeftSpace 0 the bar is 1024 by 200, with its top centre at x 512 and 30 above the
            // bottom of the reference screen.
            VScale = new Vector2(1024, 200);
            VScale.X -= GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace;
            vLocation.X = 512;
            vLocation.Y = Sengine.ReferenceScreenRes.Y - 30;
        }
    }
}
