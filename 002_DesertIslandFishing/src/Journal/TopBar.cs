/*
 * Draws the journal's top bar: a full-width background strip and the trade logo. The constructor
 * sizes the background once from the device frame, so it reaches from the top inset down to the
 * logo base height that the caller passes. The logo's scale and position are reset on each
 * rotation.
 */
using System.Xml.Linq;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Journal
{
    namespace TopBar
    {
        class TopBarBG : SEngine.GameObject
        {
            Vector2 vScale;
            public TopBarBG(ref float YPosOfLogoBase)
            {
                // The strip is two units wider than the window and as tall as the gap between the
                // top inset and the logo base.
                vScale = new Vector2(DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.WindowWidth + 2, YPosOfLogoBase - DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace);
                DrawRect = Game1.WHitePixelRect;
                SetDrawOriginToCentre();
                // With the origin at the top centre, the strip hangs down from TopSpace, centred
                // on half the reference width.
                DrawOrigin.Y = 0;
                vLocation.X = SEngine.Sengine.ReferenceScreenRes.X * 0.5f;
                vLocation.Y = GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace;
            }

            public void UpdateTopBarBG()
            {

            }

            public void DrawTopBarBG(Vector2 Offset)
            {
                base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
            }

        }

        class TradeLogo : SEngine.GameObject
        {
            public TradeLogo()
            {
                // A fixed region of the sprite sheet.
                DrawRect = new Rectangle(67, 80, 177, 24);
            }

            public void UpdateLogo()
            {

            }

            public void DrawLogo(Vector2 Offset)
            {
                base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            }

            public void SetPositionsOnRotate()
            {
                // Base scale is 2, placed 20 right of the left inset and 10 below the task bar.
                // Portrait converts the scale for rotation and sits 5 below the task bar instead;
                // landscape shrinks the scale by the screen ratio.
                scale = 2;
                vLocation = new Vector2(DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace + 20, DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace + DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight + 10);

                if (!SEngine.Orientation.IsLandscape )
                {
                    scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(scale);
                    vLocation = new Vector2(DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace + 20, DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace + DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight + 5);
                }
                else
                {
                    scale = scale * SEngine.Sengine.ScreenRationReductionMultiplier.Y;
                }
            }

        }
    }
}
