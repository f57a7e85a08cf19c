/*
 * A button with the same localized label and sprites as the confirm window's save button, pinned
 * near the bottom-right corner of the reference screen, that slides sideways to hide and show. A
 * float lerper runs between 1 and 0, and UpdateDoneButtonLerp turns its value into LerpOffset at
 * 512 pixels per unit. Drawing and both tap checks add that offset, so the button is tappable
 * wherever it currently appears. Hide and Show restart the slide only when the Hide flag actually
 * changes, and the update must be called each frame for the slide to advance.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI.DeviceStuff;


namespace DesertIslandFishing.Customization.CustUI
{
    class DoneButton : GameObject
    {
        GameObject Text;
        GameObject Icon;
        string stringToDraw;
        LerpHandler_Float Lerper;
        Vector2 LerpOffset;
        private bool Hide;

        public DoneButton()
        {
            this.Lerper = new LerpHandler_Float();
            // Starts one unit out, 512 pixels to the right of the resting spot, and slides in
            // toward 0.
            Lerper.SetLerp(true, 1, 0, 3, false);

            this.stringToDraw = SEngine.Localization.Localization.GetText(1453);
            this.DrawRect = new Rectangle(0, 180, 76, 17);

            this.Text = new GameObject();

            this.Icon = new GameObject();
            this.Icon.DrawRect = new Rectangle(365, 12, 11, 11);

            this.SetDrawOriginToCentre();
            this.Icon.SetDrawOriginToCentre();
        }

        public void UpdateDoneButtonLerp(float DeltaTime)
        {
            this.Lerper.UpdateLerpHandler(DeltaTime);
            // At value 1 the offset is (512, 0), at 0.5 it is (256, 0), and at 0 the button is at
            // rest.
            LerpOffset = new Vector2(Lerper.Value * 512f, 0);
        }

        public void HideDoneButton()
        {
            if (!Hide)
            {
                Hide = true;
                Lerper.SetLerp(false, 0, 1, 3, false);
            }
        }

        public void ShowDoneButton()
        {
            if (Hide)
            {
                Hide = false;
                Lerper.SetLerp(false, 1, 0, 3, false);
                // The slide-in waits 0.5 before starting, while hiding begins at once.
                Lerper.SetDelay(0.5f);
            }
        }

        /// <summary>
        /// Same hit test as the confirm button, but with LerpOffset in place of a caller-supplied
        /// offset.
        /// </summary>
        public bool CheckButtonTaps(Player player, bool UseReleaseTap = false)
        {
            if (!UseReleaseTap)
            {
                // A non-positive X is treated as "no touch", so the hit test is skipped.
                if (player.player.touchinput.TouchLocation.X > 0)
                {
                    if (MathStuff.CheckPointCollision(true, this.vLocation + LerpOffset, this.scale, (float)this.DrawRect.Width, (float)this.DrawRect.Height, player.player.touchinput.TouchLocation))
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (player.player.touchinput.ReleaseTapArray[0].X > 0)
                {
                    if (MathStuff.CheckPointCollision(true, this.vLocation + LerpOffset, this.scale, (float)this.DrawRect.Width, (float)this.DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public void DrawDoneButton()
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, LerpOffset);
            TextFunctions.DrawTextWithDropShadow(stringToDraw, this.Text.scale, this.vLocation + this.Text.vLocation + LerpOffset, this.Text.GetColour(), this.Text.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
            this.Icon.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, this.vLocation + LerpOffset);
        }

        public void SetPositionOnRotate()
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(2f);

            if (Orientation.IsLandscape)
            {
                this.scale *= FlagSettings.ScaleFactorForSteam;
            }

            this.Text.scale = this.scale;
            this.Icon.scale = this.scale;

            // Keeps a 20 pixel margin from the right and bottom after removing the device frame
            // space. At scale 2 the centre is 76 + 20 in from the right edge and 17 + 20 up from
            // the bottom.
            vLocation = new Vector2(Sengine.ReferenceScreenRes.X - MobileDeviceFrame.LeftSpace - (DrawRect.Width * scale * 0.5f) - 20,
                Sengine.ReferenceScreenRes.Y - MobileDeviceFrame.TopSpace - (DrawRect.Height * scale * 0.5f) - 20);


            // The icon sits 0.75 icon widths in from the left edge, and the label one icon width
            // further. At scale 2 that gives -76 + 16.5 = -59.5 for the icon and -59.5 + 22 =
            // -37.5 for the label.
            float XPosToDrawText = (-this.DrawRect.Width * this.scale * 0.5f) + Icon.DrawRect.Width * this.Icon.scale * 0.75f;
            this.Icon.vLocation = new Vector2(XPosToDrawText, 0);
            this.Text.vLocation.X = this.Icon.vLocation.X + Icon.DrawRect.Width * this.Icon.scale;
            this.Text.vLocation.Y = -5;
        }








    }
}
