/*
 * Asks the player to confirm a Facebook logout, offering Cancel as the dismiss button and Logout
 * as the second button.
 */
using System;
using BrasaVel;
using Spring.Comms;
using Spring.UI.Themes;
using Spring.UI.Localization;

namespace Spring.UI.Popup
{
    class FacebookSocialPopup : PopupDialogBase
    {
        public FacebookSocialPopup(SocialManagerMain socialmanager) : base("")
        {
            AddButton(TextDB.GetText(StringID.Cancel), true);
            AddButton(TextDB.GetText(StringID.Logout));
            string FacebookLogoutText = TextDB.GetText(StringID.FacebookLogout);
            if (ThemeManager.CurrentTheme.RenderTextInCaps)
            {
                FacebookLogoutText = FacebookLogoutText.ToUpper();
            }
            SetMessage(FacebookLogoutText);
        }

        public override void UpdatePopUp(SEngine.Player.Player player, BrasaVel.SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            int ButtonPressed = -1;
            UpdatePopUpButtons(player, deltaTime, out ButtonPressed);

            if (ButtonPressed > -1)
            {
                // Logout is index 1 because it is added second; it signs out of Facebook and
                // closes the popup. Cancel, index 0, is left to the base dismiss-button handling.
                if (ButtonPressed == 1)
                {
                    //yay logging out
                    socialmanager.SignOut(SocialType.Facebook);

                    Deactivate();
                }
            }
        }
    }
}
