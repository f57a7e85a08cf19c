/*
 * Shows a cloud-save message with a single OK dismiss button.
 */
using SEngine.Player;
using BrasaVel;
using SEngine;
using SEngine.Text;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Spring.UI.Generic;
using Spring.UI.Interfaces;
using Spring.UI.Factory;
using Spring.UI.Themes;
using Spring.UI.Localization;

namespace Spring.UI.Popup.CloudSave
{
    class CloudSavePopup : PopupDialogBase
    {
        public CloudSavePopup( string text) : base(text)
        {            
            AddButton(TextDB.GetText(StringID.OK), true);
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            int ButtonPressed = -1;
            UpdatePopUpButtons(player, deltaTime, out ButtonPressed);

            // Any button index closes the popup. Since OK is the only button, tapping it starts
            // the slide-out here as well as through the base dismiss-button handling.
            if (ButtonPressed > -1)
            {
                Deactivate();
            }
        }
    }
}
