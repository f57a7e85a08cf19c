/*
 * Runs the friends section: a main page of buttons plus one sub screen at a time (party, friend
 * code, display name, adding friends, fishing club, or a sign-in message). A single lerp value
 * moves the view sideways. At 0 the main page shows, at -1 the sub screen shows, and every sub
 * screen is updated and drawn with that value times the background width added to its offset.
 * Choosing a button builds the matching sub screen, switches state at once and starts the slide
 * toward -1. When a sub screen reports it is done, the slide goes back to 0, and the state returns
 * to the main page only after it arrives. Update returns true when the back button on the main
 * page is pressed.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.PalmPilot.Friends.DisplayName;
using DesertIslandFishing.PalmPilot.Friends.Party;

namespace DesertIslandFishing.PalmPilot.Friends
{
    class ConnectToFriends
    {
        PartyScreen partyscreen;
        LerpHandler_Float partyscreenlerper;
        PartyScreenState screenstate;
        /// <summary>
        /// Holds the state to switch to once the slide back reaches 0; None means no switch is
        /// pending.
        /// </summary>
        PartyScreenState NextScreenstate;

        FriendCode.FriendCodePageManager friendcodescreen;
        BackButtonAndHeading backandheading;
        FriendsMainPage friendsmainpage;

        DisplayNameManager displaynamemanager;
        AddFriendsFromSocial.AddFriendsManager addfriendsmanager;
        FishingClub.FishingClubManager fishingclub;

        MustSignInMessage.SignInMessageManager pleasesignInmanager;

        public ConnectToFriends(Player player)
        {
            screenstate = PartyScreenState.MainSCreen;
            partyscreenlerper = new LerpHandler_Float();
            NextScreenstate = PartyScreenState.None;

            friendsmainpage = new FriendsMainPage(player);
            backandheading = new BackButtonAndHeading(PartyScreenState.MainSCreen);

            SetPositionsOnRotate();
        }

        public bool updateConnectToFriends(float DeltaTime, Player player, Vector2 Offset)
        {
            bool dobackbutton = false;

            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            partyscreenlerper.UpdateLerpHandler(DeltaTime);

            // Requiring both Value and TargetValue to be 0 means the slide has finished rather
            // than being about to start. The old sub screen therefore keeps updating and drawing
            // while it slides off, and is only dropped on arrival.
            if (NextScreenstate != PartyScreenState.None && partyscreenlerper.Value == 0f && partyscreenlerper.TargetValue == 0f)
            {
                screenstate = NextScreenstate;
                NextScreenstate = PartyScreenState.None;
            }

            if (screenstate == PartyScreenState.ShowingParty)
            {
                // The party screen takes input only once it is fully slid in (Value exactly -1);
                // the other sub screens also update during the slide.
                if (partyscreenlerper.Value == -1f && partyscreen.UpdatePartyScreen(DeltaTime, player, Offset + new Vector2(partyscreenlerper.Value * AssetContainer.BGSpriteWidth, 0)))
                {
                    ExitSubSCreen();
                }
            }
            else if (screenstate == PartyScreenState.ShowingFriendCode)
            {
                if (friendcodescreen.UpdateFriendCodePageManager(player, Offset + new Vector2(partyscreenlerper.Value * AssetContainer.BGSpriteWidth, 0),DeltaTime))
                {
                    ExitSubSCreen();
                }
            }
            else if (screenstate == PartyScreenState.SwitchDisplayName)
            {
                if (displaynamemanager.UpdateDisplayNameManager(DeltaTime, player, Offset + new Vector2(partyscreenlerper.Value * AssetContainer.BGSpriteWidth, 0)))
                {
                    ExitSubSCreen();
                }
            }
            else if (screenstate == PartyScreenState.AddingFriends)
            {
                if (addfriendsmanager.UpdateAddFriendsManager(DeltaTime, player, Offset + new Vector2(partyscreenlerper.Value * AssetContainer.BGSpriteWidth, 0)))
                {
                    ExitSubSCreen();
                }
            }
            else if (screenstate == PartyScreenState.FishingClub)
            {
                if (fishingclub.UpdateFishingClubManager(player, Offset + new Vector2(partyscreenlerper.Value * AssetContainer.BGSpriteWidth, 0)))
                {
                    ExitSubSCreen();
                }
            }
            else if (screenstate == PartyScreenState.ShowingSIgnInMessage)
            {
                if (pleasesignInmanager.UpdateSignInMessageManager(Offset+new Vector2(partyscreenlerper.Value*AssetContainer.BGSpriteWidth,0),player))
                {
                    ExitSubSCreen();
                }
            }
            else if (partyscreenlerper.Value == 0f)
            {
                FriendButtonType friendbuttontype;
                friendsmainpage.UpdateFriendsMainPage(player, DeltaTime, Offset, out friendbuttontype);
                if (friendbuttontype != FriendButtonType.None)
                {
                    bool signedInSocially;
                    // Only the Facebook pairing decides signedInSocially, which gates every button
                    // choice below.
                    player.socialmanager.GetUser().GetThisSocialPair(Spring.Comms.SocialType.Facebook, out signedInSocially);

                    if (friendbuttontype == FriendButtonType.Party )
                    {
                        partyscreen = new PartyScreen(player, friendbuttontype);
                        screenstate = PartyScreenState.ShowingParty;
                    }
                    else if (friendbuttontype == FriendButtonType.FriendCode)
                    {
                        // Without a social sign-in the friend code page is not built. The check
                        // further down then replaces this state with the sign-in message, so the
                        // unbuilt page is not reached.
                        if (signedInSocially)
                        {
                            friendcodescreen = new FriendCode.FriendCodePageManager(player);
                        }
                        screenstate = PartyScreenState.ShowingFriendCode;
                    }
                    else if (friendbuttontype == FriendButtonType.DisplayName)
                    {
                        displaynamemanager = new DisplayNameManager(player);
                        screenstate = PartyScreenState.SwitchDisplayName;
                    }
                    else if (friendbuttontype == FriendButtonType.GetAllFriends)
                    {
                        addfriendsmanager = new AddFriendsFromSocial.AddFriendsManager(player);
                        screenstate = PartyScreenState.AddingFriends;
                    }
                    else if (friendbuttontype == FriendButtonType.FishingClub)
                    {
                        fishingclub = new FishingClub.FishingClubManager();
                        screenstate = PartyScreenState.FishingClub;
                    }

                    // Either failure overrides the chosen state. The message manager is given the
                    // state the player asked for, with false when the social sign-in is missing
                    // and true when the server connection is missing.
                    if (!signedInSocially)
                    {
                        pleasesignInmanager = new MustSignInMessage.SignInMessageManager(screenstate, false);
                        screenstate = PartyScreenState.ShowingSIgnInMessage;
                    }
                    else if (!BrasaVel.Server.AdminCommManager.Singleton.SpringCommManager.ConnectedToServer)
                    {
                        pleasesignInmanager = new MustSignInMessage.SignInMessageManager(screenstate, true);
                        screenstate = PartyScreenState.ShowingSIgnInMessage;
                    }


                    // Starts the slide toward -1. The state already points at the new sub screen,
                    // so it is drawn sliding in from the first frame.
                    partyscreenlerper.SetLerp(false, 0, -1f, 3f, true);

                    // Repositions everything for the current orientation, including the sub screen
                    // just created.
                    SetPositionsOnRotate();
                }

                if (backandheading.UpdateBackButtonAndHeading(player, Offset))
                {
                    dobackbutton = true;
                }
            }
            return dobackbutton;
        }
        void ExitSubSCreen()
        {
            // Only queues the return to the main page and slides back toward 0; the state itself
            // changes in the update check once the slide has finished.
            NextScreenstate = PartyScreenState.MainSCreen;
            partyscreenlerper.SetLerp(false, 0f, 0f, 3f, true);
        }

        public void DrawConnectToFriends(Vector2 Offset)
        {
            // Everything below is drawn with the same sideways shift; at Value -0.5 the main page
            // sits half a background width to the left.
            Offset += new Vector2(partyscreenlerper.Value * AssetContainer.BGSpriteWidth, 0);

            // The main page is skipped only when it is fully off screen at -1.
            if (partyscreenlerper.Value > -1f)
            {
                friendsmainpage.DrawFriendsMainPage(Offset);
                backandheading.DrawBackButtonAndHeading(Offset);
            }

            if (screenstate == PartyScreenState.ShowingParty)
            {
                partyscreen.DrawPartyScreen(Offset);
            }
            else if (screenstate == PartyScreenState.ShowingFriendCode)
            {
                friendcodescreen.DrawFriendCodePageManager(Offset);
            }
            else if (screenstate == PartyScreenState.SwitchDisplayName)
            {
                displaynamemanager.DrawDisplayNameManager(Offset);
            }
            else if (screenstate == PartyScreenState.AddingFriends)
            {
                addfriendsmanager.DrawAddFriendsManager(Offset);
            }
            else if (screenstate == PartyScreenState.FishingClub)
            {
                fishingclub.DrawFishingClubManager(Offset);
            }
            else if (screenstate == PartyScreenState.ShowingSIgnInMessage)
            {
                pleasesignInmanager.DrawSignInMessageManager(Offset);
            }
        }
        void SetPositionsOnRotate()
        {
            friendsmainpage.SetPositionsOnRotate();
            backandheading.SetPositionsOnRotate();

            // Sub screens are created only when first chosen, so each one is checked for null
            // before it is repositioned.
            if (partyscreen != null)
            {
                partyscreen.SetPositionsOnRotate();
            }
            if (friendcodescreen != null)
            {
                friendcodescreen.SetPositionsOnRotate();
            }
            if (displaynamemanager != null)
            {
                displaynamemanager.SetPositionsOnRotate();
            }
            if (addfriendsmanager != null)
            {
                addfriendsmanager.SetPositionsOnRotate();
            }
            if (fishingclub != null)
            {
                fishingclub.SetPositionsOnRotate();
            }
        }
    }
}
