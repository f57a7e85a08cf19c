/*
 * Draws one button of a confirm window (a background sprite, a localized label and a small icon)
 * and reports whether a held touch or a released tap lands on it. The constructor picks the label
 * and the background and icon source rectangles from the button type. SetPositionOnRotate sets the
 * scales and the icon and label offsets, so it has to run before drawing or hit-testing give sized
 * results. Drawing and hit-testing take the same Offset, which keeps the tappable box on top of
 * the drawn one.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.Customization.CustUI
{
    class ConfirmWindowButton : GameObject
    {
        /// <summary>
        /// Icon and Text are placed relative to the button's centre. Text never draws a sprite; it
        /// only holds the scale, offset, colour and alpha used for the label.
        /// </summary>
        private GameObject Icon;
        private GameObject Text;
        private string TextToDraw;
        private ConfirmWindowButtonType type;

        public ConfirmWindowButton(ConfirmWindowButtonType inType)
        {
            this.type = inType;

            this.Icon = new GameObject();
            this.Text = new GameObject();

            switch (type)
            {
                case ConfirmWindowButtonType.SaveChanges:
                    this.TextToDraw = SEngine.Localization.Localization.GetText(1453);// "Save";
                    this.DrawRect = new Rectangle(0, 180, 76, 17);
                    this.Icon.DrawRect = new Rectangle(365, 12, 11, 11);
                    break;
                case ConfirmWindowButtonType.CancelChanges:
                    this.TextToDraw = SEngine.Localization.Localization.GetText(1456);// "Cancel";
                    this.DrawRect = new Rectangle(544, 37, 76, 17);
                    this.Icon.DrawRect = new Rectangle(377, 0, 11, 11);
                    break;
            }



            // Centring the origins makes vLocation the middle of the button, which the negative
            // half-width in SetPositionOnRotate relies on.
            this.SetDrawOriginToCentre();
            this.Icon.SetDrawOriginToCentre();
        }

        /// <summary>
        /// When CheckRelease is true, the first entry of the release-tap array is tested; otherwise
        /// the current touch is tested. The box is DrawRect's size times this.scale, placed at
        /// vLocation plus Offset.
        /// </summary>
        public bool CheckForTaps(Player player, Vector2 Offset, bool CheckRelease = false)
        {
            if (CheckRelease)
            {
                if (MathStuff.CheckPointCollision(true, this.vLocation + Offset, this.scale, (float)this.DrawRect.Width, (float)this.DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]))
                {
                    return true;
                }
            }
            else
            {
                if (MathStuff.CheckPointCollision(true, this.vLocation + Offset, this.scale, (float)this.DrawRect.Width, (float)this.DrawRect.Height, player.player.touchinput.TouchLocation))
                {
                    return true;
                }
            }

            return false;
        }

        public void DrawConfirmWindowButton(Vector2 Offset)
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
            TextFunctions.DrawTextWithDropShadow(TextToDraw, this.Text.scale, this.vLocation + this.Text.vLocation + Offset, this.Text.GetColour(), this.Text.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
            // The icon's own vLocation is only an offset from the button, so the button's location
            // plus Offset is passed as the draw offset.
            this.Icon.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, this.vLocation + Offset);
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

            // Puts the icon one scaled icon width in from the button's left edge and the label one
            // more icon width to the right. At scale 2 the icon sits at -76 + 22 = -54 and the
            // label at -54 + 22 = -32. The label's -5 vertical shift is not scaled.
            float XPosToDrawText = (-this.DrawRect.Width * this.scale * 0.5f) + Icon.DrawRect.Width * this.Icon.scale;
            this.Icon.vLocation.X = XPosToDrawText;
            this.Text.vLocation.X = this.Icon.vLocation.X + Icon.DrawRect.Width * this.Icon.scale;
            this.Text.vLocation.Y = -5;
        }




    }
}
