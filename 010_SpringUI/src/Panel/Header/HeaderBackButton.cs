/*
 * A back button drawn in a panel header that only reacts and draws while it is active. CheckTouch
 * reports a tap in three cases: a released touch inside its bounds, a held touch that had been
 * over the button and then leaves the screen, or a back press passed in by the caller, which it
 * consumes. While a touch is held over it, MouseOver enlarges the drawn sprite by 20%.
 * SetPositionsOnRotate sets the scale that both the hit tests and the drawing use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine.Player;
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework.Input;

namespace Spring.UI.Panel.Header
{
    class HeaderBackButton : GameObject
    {
        private bool MouseOver;
        private bool IsActive;
        
        public HeaderBackButton()
        {
           
            MouseOver = false;
            // This rectangle's width and height also set the hit area tested in CheckTouch, scaled
            // by the current scale.
            DrawRect = new Rectangle(9,126,17,17);
            SetDrawOriginToCentre();
        }
        public void SetActive(bool active)
        {
            IsActive = active;
        }
        public bool GetActive()
        {
            return IsActive;
        }
        public bool CheckTouch(Player player, Vector2 offset, ref bool backTapped)
        {
            if (IsActive == false)
            {
                return false;
            }


            bool tapped = false;
            if (player.touchinput.ReleaseTapArray[0].X > 0f) //we use this instead of enumtouchocation.pressold because force touch areas can set enumtouchcoation.pressold to -100,-100 while still being tapped
            {
                if (MathStuff.CheckPointCollision(true, vLocation+ offset, scale, DrawRect.Width, DrawRect.Height, player.touchinput.ReleaseTapArray[0]))
                {
                    tapped = true;
                    MouseOver = false;
                }
            }
            // This uses the hover state left by the previous call, because MouseOver is only
            // recomputed below. A held touch that was over the button and now reports a negative
            // X, meaning no touch, counts as a release on the button.
            if (MouseOver)
            {
                if (player.touchinput.MultiTouchTouchLocations[0].X < 0)
                {
                    MouseOver = false;
                    tapped = true;
                }
            }

            if (player.touchinput.MultiTouchTouchLocations[0].X > 0f)
            {
                if(MathStuff.CheckPointCollision(true, vLocation + offset, scale, DrawRect.Width, DrawRect.Height, player.touchinput.MultiTouchTouchLocations[0]))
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

            // A back press reported by the caller, such as a hardware back key, counts as a tap.
            // It is cleared here so it fires only once.
            if (backTapped)
            {
                tapped = true;
                backTapped = false;
            }
            return tapped;
        }
        public void DrawHeaderBackButton(Vector2 offset, SpriteBatch spritebatch)
        {
            if (!IsActive)
            {
                return;
            }
            float extraScale = 1f;
            if (MouseOver)
            {
                // The hover enlargement affects drawing only. The hit tests above use the unscaled
                // `scale`.
                extraScale = 1.2f;
            }
            Draw(spritebatch, AssetContainer.SocialSprite, offset, scale*extraScale, fAlpha);
           
        }
        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(3.0f);
        }
    }
}
