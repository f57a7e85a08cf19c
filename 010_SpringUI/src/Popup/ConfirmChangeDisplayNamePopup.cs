using BrasaVel;
using BrasaVel.ServerQuery;
using SEngine.Player;
using Spring.UI.Localization;

namespace Spring.UI.Popup
{
    /// <summary>
    /// Asks whether to take the chosen display name; on Change the name is set and sent to the
    /// server, the popup waits for the SettingDisplayName result and then shows success or failure.
    /// </summary>
    class ConfirmChangeDisplayNamePopup : PopupDialogBase
    {
        string NewName;
        internal ConfirmChangeDisplayNameState State;

        public ConfirmChangeDisplayNamePopup(string newName) : base(string.Format(TextDB.GetText(StringID.ChangeNameCheck), newName))
        {
            NewName = newName;
            State = ConfirmChangeDisplayNameState.CONFIRM;
            // Index 0 Cancel dismisses; index 1 Change is handled in UpdatePopUp.
            AddButton(TextDB.GetText(StringID.Cancel), true);
            AddButton(TextDB.GetText(StringID.Change));
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            int ButtonPressed;
            UpdatePopUpButtons(player, deltaTime, out ButtonPressed);

            switch (State)
            {
                case ConfirmChangeDisplayNameState.CONFIRM:
                    if (ButtonPressed == 1)
                    {
                        // Older results of the same kind must not be taken for this one.
                        ServerRequestPublicStatue.serversresults.RemoveAll(r => r.serverrequesttype == CurrentServerRequestType.SettingDisplayName);
                        socialmanager.GetUser().SetNewDisplayName(NewName, true);
                        State = ConfirmChangeDisplayNameState.WAITING;
                        SetBlockDismiss(true);
                    }
                    break;
                case ConfirmChangeDisplayNameState.WAITING:
                    ServerResultsEntry result = ServerRequestPublicStatue.serversresults.Find(r => r.serverrequesttype == CurrentServerRequestType.SettingDisplayName);
                    if (result != null)
                    {
                        ServerRequestPublicStatue.serversresults.Remove(result);
                        bool ok = result.error == ServerCommunicationErrorType.SUCCESS;
                        State = ok ? ConfirmChangeDisplayNameState.SUCCESS : ConfirmChangeDisplayNameState.FAIL;
                        RemoveAllButtons();
                        AddButton(TextDB.GetText(StringID.OK), true);
                        SetMessage(ok ? string.Format(TextDB.GetText(StringID.ChangeNameSuccess), NewName) : TextDB.GetText(StringID.ChangeNameFailed));
                        SetBlockDismiss(false);
                    }
                    break;
            }
        }
    }
}
