/*
 * Adds a friend by code and waits for the answer. The constructor sends the request, and each
 * update while waiting scans the shared server results for a friend-by-code result. A success
 * whose player is found among the connected players moves to Success with that player's display
 * name. An error moves to Fail with the error, and in both cases the result is taken off the list.
 * Once the status leaves Waiting, an OK button slides in. Pressing it asks the caller to return to
 * code entry after a failure or to the main view after a success.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using System;
using Generic = Spring.UI.Generic;
using BrasaVel;
using Spring.Comms;
using static SEngine.Sengine;
using BrasaVel.ServerQuery;
using BrasaVel.Friends;

namespace Spring.UI.Panel.SubPanel.FriendCode.WaitingConfirm
{
    class OKButton
    {
        Generic.ButtonBase button;
        LerpHandler_Float lerper;

        public OKButton()
        {
            button = new Generic.ButtonBase("OK", Generic.DefaultButtonLength.SMALL, -1, 50);
            lerper = new LerpHandler_Float();
            // Starts hidden at -1 and slides to 0; the button takes touches only once the value is
            // exactly 0, and it is drawn at any value except -1.
            lerper.SetLerp(true, -1.0f, 0.0f, 3);
        }

        public Boolean UpdateOKButton(float DeltaTime, Player player, Vector2 Offset)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            // Only the first entry of the release tap array is tested.
            if (lerper.Value == 0 && button.CheckTouch(player.touchinput.ReleaseTapArray[0], Offset, out bool Abort))
            {
                return true;
            }

            return false;
        }

        public void DrawOKButton(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            if (lerper.Value != -1)
            {
                button.DrawButtonBase(Offset, springfont, spritebatch);
            }
        }

        public void SetPositionsOnRotate()
        {
            button.Location = new Vector2(768, 768 - button.GetHeight());
        }
    }

    class WaitingConfirmManager
    {
        FriendCodeScreenStatus status;
        WaitTextDisplay waiter;
        string FriendCode;

        OKButton okbutton;

        public WaitingConfirmManager(string FriendCodeRequested, SocialManagerMain socialmanager)
        {
            socialmanager.GetUser().AddUserFromFriendCode(FriendCodeRequested);

            status = FriendCodeScreenStatus.Waiting;
            this.FriendCode = FriendCodeRequested;
            waiter = new WaitTextDisplay();

            okbutton = new OKButton();
        }

        public void UpdateWaitingConfirmManaer(float DeltaTime, Player player, SocialManagerMain socialmanager, Vector2 Offset, out Boolean ExitBackToCodeEntry, out Boolean ExitBackToMain)
        {
            ExitBackToCodeEntry = false;
            ExitBackToMain = false;

            if (status == FriendCodeScreenStatus.Waiting)
            {
                bool Found = false;
                // Walking from the end means RemoveAt(i) only shifts entries that have already
                // been visited.
                for(int i = BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.Count -1; i > -1; i--)
                {
                    if(Found == false)
                    {
                        if(BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].serverrequesttype == (BrasaVel.ServerQuery.CurrentServerRequestType.GettingFriendByFriendCode))
                        {
                            if (BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.SUCCESS)
                            {


                                UserData user = socialmanager.GetUser();
                                //Friend Added
                                ConnectedPlayer FriendFound = user.connectedPlayers.GetConnectedPlayerByID(SocialType.FriendCode, FriendCode, out bool FoundConnectedPlayer);

                                // If the request succeeded but the player is not found, the status
                                // stays Waiting, and the result is still removed below.
                                if (FoundConnectedPlayer)
                                {
                                    waiter.SwitchStateToFoundFriend(FriendFound.socialdata.PrimaryDisplayName);
                                    status = FriendCodeScreenStatus.Success;
                                }
                            }
                            else
                            {
                                status = FriendCodeScreenStatus.Fail;
                                waiter.SwitchStateToError(ServerRequestPublicStatue.serversresults[i].error);
                            }

                            // Each matching result is consumed whether it succeeded or not, so it
                            // is handled only once.
                            ServerRequestPublicStatue.serversresults.RemoveAt(i);
                        }
                    }
                }
            }

            waiter.UpdateWaitTextDisplay(DeltaTime, status);

            if(status != FriendCodeScreenStatus.Waiting)
            {
                // The OK button's lerp is advanced only here, so its slide starts on the first
                // frame after a result.
                if(okbutton.UpdateOKButton(DeltaTime, player, Offset))
                {
                    if (status == FriendCodeScreenStatus.Fail)
                    {
                        ExitBackToCodeEntry = true;
                    }
                    else
                    {
                        ExitBackToMain = true;
                    }
                }
            }
        }

        public void DrawWaitingConfirmManaer(Vector2 Offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            waiter.DrawWaitTextDisplay(Offset, springfont, spritebatch);
            okbutton.DrawOKButton(Offset, springfont, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            waiter.SetPositionsOnRotate();
            okbutton.SetPositionsOnRotate();
        }
    }
}
