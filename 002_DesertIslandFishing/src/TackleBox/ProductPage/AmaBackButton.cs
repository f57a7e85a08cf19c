/*
 * Provides a small back button that reports a tap from touch input or from the back and cancel
 * inputs. UpdateAmaBackButton runs each frame and tracks a hover state from the current touch. It
 * reports a tap when a release lands on the button, or when a touch that was hovering it lifts.
 * DrawAmaBackButton enlarges the icon while hovered. SetPositionsOnRotate must be called to place
 * and scale it beside the device frame's left margin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.TackleBox.ProductPage  
{
    class AmaBackButton : GameObject
    {
        bool MouseOver;
        public AmaBackButton()
        {
            DrawRect = new Rectangle(77,18,17,17);
            SetDrawOriginToCentre();
        }
        
        public bool UpdateAmaBackButton(Player player, Vector2 Offset)
        {
            bool Tapped = false;
            // A non-positive X is treated as no tap. A release inside the button counts as a tap
            // and clears the hover.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0 && (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.ReleaseTapArray[0])))
            {
                Tapped = true;
                MouseOver = false;
            }
            // If the finger was over the button last frame and no touch is present now, lifting
            // off counts as a tap.
            if (MouseOver && player.player.touchinput.MultiTouchTouchLocations[0].X < 0)
            {
                MouseOver = false; Tapped = true;
            }
            // Hover is rebuilt from the current touch every frame, after the tap checks above have
            // used last frame's value.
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
                MouseOver = false;
            }
            if (player.inputmap.BackTapped || player.inputmap.CancelPressed)
            {
                Tapped = true;
                // The back and cancel flags are cleared so other handlers reading them later in
                // the same frame do not also act on them.
                player.inputmap.BackTapped = false;
                player.inputmap.CancelPressed = false;
            }
            return Tapped;
       }
        
        /// <summary>
        /// Unlike the update method, this fires while the touch is down inside the button, not on
        /// release, and keeps no hover state.
        /// </summary>
        public bool AmaBackButtonPressed(Player player, Vector2 Offset)
        {
            bool Tapped = false;
            if (player.player.touchinput.TouchLocation.X > 0 && (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.TouchLocation)))
            {
                Tapped = true;
            }
            return Tapped;
        }
        
        public void DrawAmaBackButton(Vector2 Offset)
        {
            float s = 1;
            if (MouseOver)
            {
                s = 1.2f;
            }
            // Drawn 20% larger while hovered.
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset, scale * s, fAlpha);
        }
        
        public void SetPositionsOnRotate(float YCentre)
        {
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3, false);
            if (!Orientation.IsLandscape)
            {
                scale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                // In portrait it sits 40 units past the device frame's left margin; for example, a
                // LeftSpace of 37 gives X = 77.
                vLocation = new Vector2(40 + GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace, YCentre);
            }
            else
            {
                scale *= FlagSettings.ScaleFactorForSteam;
                // In landscape both the scale and the 40-unit gap are multiplied by the same
                // platform factor.
                vLocation = new Vector2(40 * FlagSettings.ScaleFactorForSteam + GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace, YCentre);
            }
        }
    }
}
