/*
 * A tappable button on the level-up bar that reports a press when a touch is released over it.
 * UpdateAboutButton runs each frame and tracks whether the first touch point lies inside the
 * button's rect, and DrawAboutButton draws it 10% larger while hovered. Both methods rely on scale
 * and vLocation, which SetPositionsOnRotate sets, so that method must run after construction and
 * after every orientation change. Otherwise hit tests and drawing use stale values.
 */
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using SEngine;

namespace DesertIslandFishing.LevelUp.LevelUpBar
{
    class AboutButton: GameObject
    {
        /// <summary>
        /// Hover state carried from one frame to the next; release detection depends on it.
        /// </summary>
        bool MouseOver;

        public AboutButton()
        {
            DrawRect = new Rectangle(288, 98, 16, 16);
            SetAllColoursfromBytes(84, 133, 70);
            SetDrawOriginToCentre();
        }
        public bool UpdateAboutButton(Vector2 Position, Player player)
        {
            bool WasOpenButtonPushed = false;
            // An X above zero is read as a touch being held; any other value falls through to the
            // release check below.
            if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
            {
                if (MathStuff.CheckPointCollision(true, vLocation + Position, scale,
                     DrawRect.Width, DrawRect.Height,player.player.touchinput.MultiTouchTouchLocations[0]))
                {
                    MouseOver = true;
                }
                else
                {
                    MouseOver = false;
                }
            }
            else if (MouseOver == true)
            {
                MouseOver = false;
                WasOpenButtonPushed = true;
            }
            return WasOpenButtonPushed;
        }
        public void DrawAboutButton(Vector2 Position)
        {
            float ScaleExtra = 1f;
            if (MouseOver == true)
            {
                ScaleExtra = 1.1f;
            }
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Position,
                scale * ScaleExtra, fAlpha);
        }
        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(3, false);

            vLocation = new Vector2(0.34179688f * Sengine.ReferenceScreenRes.X, 0);
            // Integer division happens before the multiply: with a 16-high rect this gives 8 * 3 =
            // 24.
            float ButtonYPosition = (DrawRect.Height / 2) * 3;
            // Portrait replaces the X position and skips the Steam scale factor; landscape scales
            // scale, location and Y offset together.
            if (Orientation.IsLandscape == false)
            {
                vLocation.X = 480 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
            else
            {

                scale *= FlagSettings.ScaleFactorForSteam;
                vLocation *= FlagSettings.ScaleFactorForSteam;
                ButtonYPosition *= FlagSettings.ScaleFactorForSteam;
            }
            vLocation.Y = ButtonYPosition;
            vLocation.Y = OrientationMath.GetVerticalBetweenObjects(ButtonYPosition);
        }
    }
}
