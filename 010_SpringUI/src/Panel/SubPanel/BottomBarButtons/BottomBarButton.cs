/*
 * Wraps a factory-made button that slides vertically with a lerper: 0 is in place and touchable, 1
 * is hidden 512 units lower. Touches are only tested when the value is exactly 0, so a button
 * moving in or out can't be pressed. Activate slides toward 0 and Deactivate toward 1; each does
 * nothing if the lerper already targets that value, so repeated calls don't restart the slide.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Player;
using SEngine.Rendering;

using Spring.UI.Interfaces;
using Spring.UI.Factory;
using Spring.UI.Generic;

namespace Spring.UI.Panel.SubPanel.BottomBarButtons
{
    class BottomBarButton
    {
        private ButtonInterface button;
        private LerpHandler_Float lerper;
        private bool IsActive; //is this button active to be pushed

        public BottomBarButton(bool active, string buttonString)
        {
            IsActive = active;
            lerper = new LerpHandler_Float();
            if (!IsActive)
            {
                // A button created inactive starts fully hidden, at 1.
                lerper.SetLerp(true, 1f, 1f, 3f);
            }

            button = ButtonFactory.CreateButton(buttonString, DefaultButtonLength.COUNT, 100f);
        }
        public bool UpdateBottomBarButton(Player player, float DeltaTime, Vector2 Offset)
        {
            button.Update(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
            if (lerper.Value == 0f)
            {
                // Touch is tested only when the button is fully in place.
                if (button.CheckTouch(player, Offset, true))
                {
                    return true;
                }
            }
            return false;
        }
        public void Activate()
        {
            if (lerper.TargetValue != 0f)
            {
                lerper.SetLerp(false, 1f, 0f, 3f, true);
                IsActive = false;
            }
        }
        public void Deactivate()
        {
            if (lerper.TargetValue != 1f)
            {
                lerper.SetLerp(false, 0f, 1f, 3f, true);
                IsActive = false;
            }
        }
        public void DrawBottomBarButton(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            // The lerp value drives the vertical slide; for example, 0.5 draws the button 256
            // units below its location.
            button.DrawButton(Offset + new Vector2(0f, lerper.Value * 512f), springfont, spritebatch);
        }
        public void SetLocation(Vector2 location)
        {
            button.SetLocation(location);
        }
        public void SetPositionsOnRotate()
        {
            button.SetPositionsOnRotate(1);
        }

    }
}
