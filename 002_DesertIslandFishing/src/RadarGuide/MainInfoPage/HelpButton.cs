/*
 * A help button drawn beside two full-width strips that registers a click on release rather than
 * on touch. While the first touch point has a positive X, it tracks whether that point is over the
 * button. On the frame the touch ends, a press that was over the button is reported once. Layout
 * sets positions and the orientation-dependent scale, and it must run before drawing because the
 * strip size is only set there.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.TackleBox;
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.RadarGuide.MainInfoPage
{
    class HelpButton : SEngine.GameObject
    {
        public bool MouseOver;
        Vector2 vScale;
        GameObject Bar;
        GameObject Bar2;
        public HelpButton()
        {
            DrawRect = new Microsoft.Xna.Framework.Rectangle(249, 533, 104, 70);
            SetDrawOriginToCentre();
            Bar = new GameObject();
            Bar2 = new GameObject();
            Bar2.DrawRect = Game1.WHitePixelRect;
            Bar2.SetDrawOriginToCentre();
            Bar.DrawRect = Game1.WHitePixelRect;
            Bar.SetDrawOriginToCentre();
        }

        public bool UpdateHelpButton(Vector2 Offset, Player player)
        {
            // A non-positive X is treated as no touch, and that is when a held press turns into a
            // click.
            if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
            {
                if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]))
                {
                    MouseOver = true;
                }
                else
                {
                    MouseOver = false;
                }
            }
            else
            {
                if (MouseOver == true)
                {
                    MouseOver = false;
                    // MouseOver is cleared before returning, so each release reports the click
                    // only once.
                    return true;
                }
            }
            return false;
        }

        public void DrawHelpButton(Vector2 Offset)
        {
            float ExtraScale = 1;
            if (MouseOver)
            {
                ExtraScale = 1.2f;
            }

            // Both strips are a single white pixel stretched to 1000 by 65. Bar2 sits one strip
            // height above Bar (Y 70 versus 135), so the two stack, and only Bar is tinted.
            Bar2.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset,  vScale);
            Bar.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset,  vScale);
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset, scale * ExtraScale, fAlpha);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(1, false);

            if (Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }
            vScale = new Vector2(1000, 65);
            vLocation = new Vector2(512 + 288, 135);

            Bar.vLocation = new Vector2(512, 135);
            Bar.SetAllColours(0.7f, 0.95f, 0.9f);
            Bar2.vLocation = new Vector2(512, 70);
        }
    }
}
