/*
 * Wraps a single green OK button labelled with localized text 1326. The update returns its press
 * result each frame, and rotation layout scales it by 1.5 and then pins it at (512, 600).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.GeneralUI.DeviceInformation
{
    class Confirm_CancelButtons
    {
        SimpleButton OKButton;

        public Confirm_CancelButtons()
        {
            OKButton = new SimpleButton(SEngine.Localization.Localization.GetText(1326));
            OKButton.SetGreen();
        }

        /// <summary>
        /// Returns true when the OK button is pressed.
        /// </summary>
        public bool UpdteConfirm_CancelButtons(Player player, Vector2 Offset)
        {
            return OKButton.UpdateSimpleButton(player, Offset, true);
        }

        public void DrawConfirm_CancelButtons(Vector2 Offset)
        {
            OKButton.DrawSimpleButton(Offset);
        }

        public void SetPositionsOnRotate()
        {
            OKButton.SetPositionsOnRotate(1.5f);
            // Set after the button's own rotation layout, so this fixed spot overrides whatever
            // location that call sets.
            OKButton.vLocation = new Vector2(512, 600);
        }
    }
}
