/*
 * A back button sprite for the detail view that reports a press in two ways: a released tap inside
 * it, or a held touch that was over it and then lifts. UpdateDetailBackButton does the hit tests
 * and keeps the hover state between frames. DrawDetailBackButton enlarges the sprite by 1.2 while
 * it is hovered. SetPositionsOnRotate must run after each orientation change to set the scale and
 * the hit-test shift.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.Journal.DetailView
{
    class DetailBackButton : GameObject
    {
        Vector2 ExtraBit;

        /// <summary>
        /// Hover flag carried across frames. It lets a lifted finger count as a press once the
        /// touch data no longer shows a position.
        /// </summary>
        bool MouseOver;
        public DetailBackButton()
        {
            DrawRect = new Rectangle(242, 30, 17, 17);
            SetDrawOriginToCentre();
        }
        public bool UpdateDetailBackButton(Vector2 Offset, Player player)
        {
            // A positive X is taken as a real released tap. Zero or negative means there was none
            // this frame.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                // The hit area is shifted by ExtraBit from the drawn location, by half the
                // unreduced height in landscape and 20 in portrait.
                if (MathStuff.CheckPointCollision(true, vLocation + Offset + ExtraBit, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]))
                {
                    MouseOver = false;
                    return true;
                }
            }
            if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
            {
                if (MathStuff.CheckPointCollision(true, vLocation + Offset + ExtraBit, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]))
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
                // Reached when the current touch has no positive X. Example: hovered last frame
                // and X now -1 gives true, while X exactly 0 only clears the hover.
                if (MouseOver == true)
                {
                    if (player.player.touchinput.MultiTouchTouchLocations[0].X < 0f)
                    {
                        MouseOver = false;
                        return true;
                    }
                    MouseOver = false;
                }
            }
            return false;
        }
        public void DrawDetailBackButton(Vector2 Offset)
        {
            float scaleup = 1f;

            if (MouseOver)
            {
                scaleup = 1.2f;
            }

            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset, scale * scaleup, fAlpha);
        }
        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(4f, false);
            // Both sizes use the scale before the landscape reduction below. Scale 2 gives
            // vLocation.Y 34 and ExtraBit.Y 17.
            vLocation.Y = scale * DrawRect.Height;
            SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
            ExtraBit.Y = scale * DrawRect.Height * 0.5f;
            if (Orientation.IsLandscape)
            {
                scale *= Sengine.ScreenRationReductionMultiplier.Y;
            }
            else
            {
                ExtraBit.Y = 20;
            }
        }
    }
}
