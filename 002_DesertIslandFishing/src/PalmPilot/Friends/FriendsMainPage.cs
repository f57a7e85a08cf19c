/*
 * Builds the top-level friends page from two parts: a page-switching frame on the right and social
 * sign-in buttons on the left. Pressing a linked-game sign-in button creates a LinkedGameManager
 * overlay. The static LinkedGameManager.LinkedGameManagerActive and LinkedGameManager.Offset tie
 * the parts together. While the overlay is active, the page-switching controls are not updated,
 * and the main page's controls are drawn shifted by the overlay's offset.
 */
using DesertIslandFishing.PalmPilot.Friends.GoToOtherPage;
using DesertIslandFishing.PalmPilot.Friends.LinkedGameInfo;
using DesertIslandFishing.PalmPilot.Friends.Party;
using DesertIslandFishing.PalmPilot.Friends.SignInInfo;
using DesertIslandFishing.PalmPilot.Friends.SocialSigninSTatuses;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using Spring.Comms;

namespace DesertIslandFishing.PalmPilot.Friends
{
    class FriendsMainPage
    {
        SignedInButtonsHolder signedinButtonHolder;
        GoToOtherPagemanager GoToOtherPage;

        SigninInfoManager signininfomanager;
        LinkedGameManager linkedgamemanager;

        public FriendsMainPage(Player player)
        {
            // Clears static state left by any earlier overlay. Without this, the page could open
            // shifted or with navigation blocked.
            LinkedGameManager.Offset = Vector2.Zero;
            LinkedGameManager.LinkedGameManagerActive = false;

            signedinButtonHolder = new SignedInButtonsHolder(player);

            GoToOtherPage = new GoToOtherPagemanager(player);
            
        }

        /// <summary>
        /// ViewFriends reports which friend button was pressed, and stays None otherwise.
        /// </summary>
        public void UpdateFriendsMainPage(Player player, float DeltaTime, Vector2 Offset,out FriendButtonType ViewFriends)
        {
            ViewFriends = FriendButtonType.None;
            
            /// bottom bar stuff
            if(LinkedGameManager.LinkedGameManagerActive == false)
            {
                GoToOtherPage.UpdateGoToOtherPagemanager(player,DeltaTime, Offset, out ViewFriends);
            }

            /// signed input buttons
            SocialType LinkedGameSocialPressed;
            // The sign-in buttons are tested at the same shifted position they are drawn at.
            signedinButtonHolder.UpdaetSignedInButtonsHolder(player, DeltaTime, Offset + LinkedGameManager.Offset, out LinkedGameSocialPressed);

            // A new manager is built on every press, and its constructor sets
            // LinkedGameManagerActive to true.
            if (LinkedGameSocialPressed != SocialType.None)
            {
                linkedgamemanager = new LinkedGameManager(LinkedGameSocialPressed, player);
            }

            /// signinfo manager
            if (LinkedGameManager.LinkedGameManagerActive)
            {
                // The overlay gets the unshifted Offset and applies its own slide.
                linkedgamemanager.UpdateLinkedGameManager(DeltaTime, player, Offset);
            }

        }

        public void DrawFriendsMainPage(Vector2 Offset)
        {
            GoToOtherPage.DrawGoToOtherPagemanager(Offset + LinkedGameManager.Offset);
            signedinButtonHolder.DrawSignedInButtonsHolder(Offset + LinkedGameManager.Offset);

            if (LinkedGameManager.LinkedGameManagerActive)
            {
                linkedgamemanager.DrawLinkedGameManager(Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            /// starting positions set
            float Top = GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace + GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight;
            // VSpace comes from the 100-unit gap. For example, if it came to 100, Top would move
            // down 80 and the gap to the top button would be 30.
            float VSpace = OrientationMath.GetVerticalBetweenObjects(100);
            float ButtonsWidth = 280f;

            Top += VSpace * 0.8f;

            float OffsetToTopButton = VSpace * 0.3f;


            // The right column starts at 1024 - 280 = 744, and the sign-in column is given 280 as
            // its start X.
            GoToOtherPage.SetPositionsOnRotate(Top,1024f -  ButtonsWidth, OffsetToTopButton);
            signedinButtonHolder.SetPositionsOnRotate(Top, ButtonsWidth, OffsetToTopButton);
        }
    }
}
