/*
 * Wraps one small themed button with an optional callback that runs when a touch check reports it
 * pressed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Generic;
using Spring.UI.Interfaces;
using Spring.UI.Factory;
using SEngine;
using SEngine.Player;

namespace Spring.UI.Popup.ButtonContainer
{
    class PopupButton
    {
        public delegate void OnButtonPressed();

        OnButtonPressed ButtonPressedCallback;
        ButtonInterface button;

        public PopupButton(string text, OnButtonPressed callback)
        {
            button = ButtonFactory.CreateButton(text, DefaultButtonLength.SMALL, 200f);
            ButtonPressedCallback = callback;
        }

        //returns  false on button not pressed, returns true on button pressed
        public bool UpdatePopupButton(Player player, Vector2 offset)
        {
            bool Pressed = button.CheckTouch(player, offset);

            // The callback runs during the update that detects the press, before the result is
            // returned; with no callback, the caller still sees true.
            if (Pressed && ButtonPressedCallback != null)
            {
                ButtonPressedCallback.Invoke();
            }

            return Pressed;
        }

        public void DrawPopupButton(Vector2 offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            button.DrawButton(offset, springfont, spritebatch);
        }

        /// <summary>
        /// x and y become the button's location directly; no offset is applied here.
        /// </summary>
        public void SetPositionsOnRotate(float x, float y)
        {
            button.SetLocation(new Vector2(x,y));
        }
    }
}
