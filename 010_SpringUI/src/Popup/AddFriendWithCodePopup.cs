/*
 * Builds its title from the localized TryToAdd text and the friend code, and hands the lookup, its
 * waiting display and its result display to a WaitingConfirmManager made in the constructor. Each
 * update, draw and rotation runs the base popup's step first and then the manager's, and the popup
 * closes when the manager reports either of its exits.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BrasaVel;
using SEngine;
using SEngine.Player;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.FriendCode.WaitingConfirm;

namespace Spring.UI.Popup
{
    /// <summary>
    /// Looks a player up by friend code (the request goes out when the popup is built) and shows
    /// the wait, then the outcome; its OK button closes the popup.
    /// </summary>
    class AddFriendWithCodePopup : PopupDialogBase
    {
        WaitingConfirmManager waitingConfirmManager;

        public AddFriendWithCodePopup(string friendCode, SocialManagerMain socialmanager) : base(TextDB.GetText(StringID.TryToAdd) + " " + friendCode)
        {
            waitingConfirmManager = new WaitingConfirmManager(friendCode, socialmanager);
            // The override below skips a null manager, so the manager's layout is set here once
            // the manager exists.
            waitingConfirmManager.SetPositionsOnRotate();
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            bool ExitBackToCodeEntry;
            bool ExitBackToMain;
            waitingConfirmManager.UpdateWaitingConfirmManaer(deltaTime, player, socialmanager, Vector2.Zero, out ExitBackToCodeEntry, out ExitBackToMain);
            // Both exits, back to code entry and back to main, do the same thing here: they only
            // close this popup.
            if (ExitBackToCodeEntry || ExitBackToMain)
            {
                Deactivate();
            }
        }

        public override void DrawPopUp(SpringFont springfont, SpriteBatch spritebatch)
        {
            base.DrawPopUp(springfont, spritebatch);
            waitingConfirmManager.DrawWaitingConfirmManaer(Vector2.Zero, AssetContainer.SocialSprite, springfont, spritebatch);
        }

        public override void SetPositionsOnRotate()
        {
            base.SetPositionsOnRotate();
            if (waitingConfirmManager != null)
            {
                waitingConfirmManager.SetPositionsOnRotate();
            }
        }
    }
}
