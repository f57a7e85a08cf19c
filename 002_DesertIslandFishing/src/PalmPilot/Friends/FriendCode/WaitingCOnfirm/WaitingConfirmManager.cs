/*
 * Sends a friend-code add request on construction, then polls the shared list of server results
 * for friend-code lookup results. On success it shows the found friend's display name; on error it
 * shows the error. Either way the matching result is removed from the shared list. Once the status
 * leaves Waiting, an OK button is handled. Its press asks the caller to return to code entry after
 * a failure, or to the main screen after success.
 */
using Microsoft.Xna.Framework;


namespace DesertIslandFishing.PalmPilot.Friends.FriendCode.WaitingCOnfirm {
    class WaitingConfirmManager {
        FriendCodeScreenStatus status;
        WaitTextDisplay waiter;
        string FriendCode;
        OKFrButtons okbutton;
        public WaitingConfirmManager(string FriendCodeRequested, Player player) {
            // The request is sent once per instance, from the constructor.
            player.socialmanager.GetUser().AddUserFromFriendCode(FriendCodeRequested);
            status = FriendCodeScreenStatus.Waiting;
            FriendCode = FriendCodeRequested;
            waiter = new WaitTextDisplay();
            okbutton = new OKFrButtons();
        }

        public void UpdateWaitingConfirmManaer(float DeltaTime, Player player, Vector2 Offset, out bool ExitBackToCodeEntry, out bool ExitBackToMain) {
            ExitBackToCodeEntry = false;
            ExitBackToMain = false;
            if (status == FriendCodeScreenStatus.Waiting) {
                bool FoundServerQuery = false;
                // Walks backwards so that RemoveAt(i) never shifts an entry that has not been
                // visited yet.
                for (int i = BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.Count-1; i > -1; i--) {
                    if (!FoundServerQuery&&BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].serverrequesttype== BrasaVel.ServerQuery.CurrentServerRequestType.GettingFriendByFriendCode) {

                        if (BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].error== BrasaVel.ServerCommunicationErrorType.SUCCESS) {
                            bool Found;
                            BrasaVel.Friends.ConnectedPlayer friend= player.socialmanager.GetUser().connectedPlayers.GetConnectedPlayerByID(Spring.Comms.SocialType.FriendCode, FriendCode, out Found);
                            // If the result is a success but no connected player matches the code,
                            // the status stays Waiting even though the result is still removed.
                            if (Found){
                                waiter.SwitchStateToFoundFriend(friend.socialdata.PrimaryDisplayName);
                                status = FriendCodeScreenStatus.Success;
                            }
                        }
                        else{
                            status = FriendCodeScreenStatus.Fail;
                            waiter.SwitchStateToError(BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].error);
                        }
                        BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.RemoveAt(i);
                    }
                }
            }
            // The wait display is updated every frame with the current status.
            waiter.UpdateWaitTextDisplay(DeltaTime, status);
            // The OK button is only updated once the request has resolved to Success or Fail.
            if (status!= FriendCodeScreenStatus.Waiting) {
                if (okbutton.UpdateOKFrButtons(DeltaTime, player, Offset)) {
                    if (status== FriendCodeScreenStatus.Fail) {
                        ExitBackToCodeEntry = true;
                    }
                    else{
                        ExitBackToMain = true;
                    }
                }
            }
        }
        public void DrawWaitingConfirmManaer(Vector2 Offset) {
            waiter.DrawWaitTextDisplay(Offset);
            okbutton.DrawOKFrButtons(Offset);
        }

        public void SetPositionsOnRotate() {
            waiter.SetPositionsOnRotate();
            okbutton.SetPositionsOnRotate();
        }
    }
}
