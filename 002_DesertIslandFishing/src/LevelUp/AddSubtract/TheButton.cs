/*
 * A 16x16 sprite button that reports a press when the touch is lifted while over it.
 * UpdateTheButton tracks hover from the first touch point each frame and returns true on release
 * only if SetAllowed last enabled it. DrawTheButton enlarges it while hovered, and
 * SetPositionsOnRotate places the plus button one spacing step to the right of the minus button.
 */
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.LevelUp.AddSubtract
{
    class TheButton : SEngine.GameObject
    {
        static float LowAlpha = 0.5f;
        bool IsPlus;
        bool CanPress;
        bool MouseOver;
        public TheButton(bool _IsPlus)
        {
            IsPlus = _IsPlus;
            // DrawRect also supplies the collision width and height. The minus sprite sits just
            // right of the plus one, at x 322.
            DrawRect = new Microsoft.Xna.Framework.Rectangle(305, 98, 16, 16);
            if (!IsPlus)
            {
                DrawRect.X = 322; //minus button
            }
            SetAllColoursfromBytes(84, 133, 70);
            SetDrawOriginToCentre();
            SetAllColours(0f, 0f, 0f);
        }
        public void SetAllowed(bool IsAllowed)
        {
            if (!IsAllowed)
            {
                CanPress = false;
                // Disabled buttons draw at half alpha and cannot report a press.
                SetAlpha(LowAlpha);
            }
            else
            {
                CanPress = true;
                SetAlpha(1f);
            }
        }
        public bool UpdateTheButton(Vector2 Position, Player player, float DeltaTime)
        {
            bool ToPress = false;
            UpdateColours(DeltaTime);
            // An x above zero means the first touch point is down. While it is held, hover follows
            // whether that point lies inside the scaled rectangle.
            if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0f)
            {
            if (SEngine.MathStuff.CheckPointCollision(true, vLocation + Position, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]))
            {
                MouseOver = true;
            }
            else
            { MouseOver = false; }
            }
            else if (MouseOver)
            {
                // The touch was lifted while hovering, and this release is what counts as a tap.
                MouseOver = false;
                float Randy = 0.5f;
                if (CanPress)
                {
                    // Only an enabled button returns true. A disabled one plays a different colour
                    // change and passes 0.3 instead of 0.5 into the colour and alpha calls.
                    ToPress = true;
                    SetColours(false, Randy, 0f, 0.6f, 0f, 0f, 0f, 0f);
                }
                else
                {
                    Randy = 0.3f;
                    SetColours(false, Randy, 1f, 0f, 0f, 0f, 0f, 0f);
                }
                if (fTargetAlpha < 1.0)
                {
                    SetAlpha(false, Randy, 1f, LowAlpha);
                }
            }
            return ToPress;


        }
        public void DrawTheButton(Vector2 Position)
        {
            float ExtraScale = 1f;
            if (MouseOver)
            {
                // The button draws 10% larger while the touch is over it.
                ExtraScale = 1.1f;
            }
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Position, scale * ExtraScale, fAlpha);
        }

        public void SetPositionsOnRotate()
        {
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);
            vLocation =  new Vector2(350f, 0f);
            if (!SEngine.Orientation.IsLandscape)
            {

                // In portrait, x is 480 scaled by the portrait width multiplier. In landscape it
                // keeps 350 scaled by ScaleFactorForSteam.
                vLocation.X = 480 * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
            else
            {
                scale *= FlagSettings.ScaleFactorForSteam;
                vLocation *= FlagSettings.ScaleFactorForSteam;
            }
            // Height/2 is integer division, so 16/2 = 8, and times 3 gives 24 before
            // GetVerticalBetweenObjects adjusts it.
            float Leje = DrawRect.Height/2 * 3f;
            vLocation.Y = Leje;
            vLocation.Y = SEngine.Rendering.OrientationMath.GetVerticalBetweenObjects(Leje);
            float JB = 60f;
            if (!SEngine.Orientation.IsLandscape)
            {
                JB = 75f * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
            else 
            {
                vLocation.Y *= FlagSettings.ScaleFactorForSteam;
                JB *= FlagSettings.ScaleFactorForSteam;
            }
            // With JB = 60 and a factor of 1 in landscape, minus lands at x 350+72 = 422 and plus
            // at 350+132 = 482.
            if (IsPlus)
            {
                vLocation.X += JB * 2.2f;
            }
            else
            {
                vLocation.X += JB * 1.2f;
            }
        }

    }
}
