/*
 * Runs a three-step flow on the friend code page, kept in state: showing the player's own code,
 * typing a friend's code on an on-screen keyboard, and waiting for the answer to the add request.
 * The keyboard and the waiting screen are created only when their step is entered, and they are
 * kept afterwards. For that reason SetPositionsOnRotate lays them out only if they exist. Update
 * and draw both shift the offset right by 1024, so the page is drawn one 1024-wide screen to the
 * right of the given offset.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.PalmPilot.Friends.FriendCode.Keyboard;
using DesertIslandFishing.PalmPilot.Friends.FriendCode.WaitingCOnfirm;

namespace DesertIslandFishing.PalmPilot.Friends.FriendCode
{
    /// <summary>
    /// Friend code page of the friends app: the player's own code (fetched from the server when
    /// first needed) and a button to type in a friend's code. A full code is sent as an
    /// add-friend request and the answer shown; back steps out one level at a time.
    /// </summary>
    class FriendCodePageManager
    {
        /// <summary>
        /// The keyboard is built with this limit, and a request is sent only when the typed string
        /// is at the maximum.
        /// </summary>
        internal const int FriendCodeLength = 12;

        BackButtonAndHeading backbuttonheading;
        SimpleButton addbutton;
        KeyboatdLayoutHolder keyboard;
        WaitingConfirmManager waiting;

        PartyScreenState state;

        string YourCodeText;
        string NoCodeText;
        string OwnCode;
        float TextScale;
        float CodeScale;
        Vector2 TextLocation;

        public FriendCodePageManager(Player player)
        {
            backbuttonheading = new BackButtonAndHeading(PartyScreenState.ShowingFriendCode);
            addbutton = new SimpleButton(SEngine.Localization.Localization.GetText((int)StringID.AddFriendFromCode).ToUpper());
            addbutton.SetWidth(400);
            addbutton.SetBlue();

            YourCodeText = SEngine.Localization.Localization.GetText((int)StringID.YourCode).ToUpper();
            NoCodeText = SEngine.Localization.Localization.GetText((int)StringID.NoCode).ToUpper();
            // The code may come back empty here; the share step then polls for it every frame.
            OwnCode = player.socialmanager.GetUser().GetOwnFriendCode(false);

            state = PartyScreenState.ShareUserCode;
            SetPositionsOnRotate();
        }

        /// <summary>
        /// Returns true when back is used on the code page itself.
        /// </summary>
        public bool UpdateFriendCodePageManager(Player player, Vector2 Offset, float DeltaTime)
        {
            // Offset is a struct copy, so shifting it leaves the caller's value unchanged.
            Offset.X += 1024;
            bool back = backbuttonheading.UpdateBackButtonAndHeading(player, Offset);

            if (state == PartyScreenState.ShareUserCode)
            {
                // The code asked for on opening may arrive from the server later.
                if (string.IsNullOrEmpty(OwnCode))
                {
                    bool HasCode;
                    BrasaVel.SocialPair pair = player.socialmanager.GetUser().GetThisSocialPair(Spring.Comms.SocialType.FriendCode, out HasCode);
                    if (HasCode)
                        OwnCode = pair.UID;
                }

                // Back leaves the page only from the share step; in the other steps it goes back
                // one level.
                if (back)
                    return true;

                if (addbutton.UpdateSimpleButton(player, Offset))
                {
                    // A fresh keyboard is built on every press, so returning to the share step
                    // discards any code typed earlier.
                    keyboard = new KeyboatdLayoutHolder(FriendCodeLength);
                    keyboard.SetPositionsOnRotate();
                    state = PartyScreenState.EnterUserCode;
                }
            }
            else if (state == PartyScreenState.EnterUserCode)
            {
                if (back)
                {
                    state = PartyScreenState.ShareUserCode;
                    return false;
                }

                bool PressedAddFriend;
                keyboard.UpdateKeyLayoutHolder(player, Offset, DeltaTime, out PressedAddFriend);
                // Pressing add with a code shorter than the limit does nothing.
                if (PressedAddFriend && keyboard.StringIsAtMaximum)
                {
                    waiting = new WaitingConfirmManager(keyboard.CurrentString, player);
                    waiting.SetPositionsOnRotate();
                    // AddingFriends marks the waiting step. Any state other than the first two
                    // falls into the final branch.
                    state = PartyScreenState.AddingFriends;
                }
            }
            else
            {
                bool BackToCodeEntry;
                bool BackToMain;
                waiting.UpdateWaitingConfirmManaer(DeltaTime, player, Offset, out BackToCodeEntry, out BackToMain);
                if (BackToCodeEntry)
                {
                    // Going back to code entry reuses the kept keyboard, so the typed code is
                    // still there.
                    state = PartyScreenState.EnterUserCode;
                }
                else if (BackToMain || back)
                {
                    // Back, or the waiting screen's own exit, returns to the share step; the next
                    // request then replaces the waiting object.
                    state = PartyScreenState.ShareUserCode;
                }
            }
            return false;
        }

        public void DrawFriendCodePageManager(Vector2 Offset)
        {
            Offset.X += 1024;
            backbuttonheading.DrawBackButtonAndHeading(Offset);

            if (state == PartyScreenState.ShareUserCode)
            {
                TextFunctions.DrawJustifiedText(YourCodeText, TextScale, TextLocation + Offset, Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
                // An empty code shows the no-code text until the server's code arrives.
                string code = string.IsNullOrEmpty(OwnCode) ? NoCodeText : OwnCode;
                TextFunctions.DrawJustifiedText(code, CodeScale, TextLocation + Offset + new Vector2(0f, 60f), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
                addbutton.DrawSimpleButton(Offset);
            }
            else if (state == PartyScreenState.EnterUserCode)
            {
                keyboard.DrawKeyLayoutHolder(AssetContainer.pointspritebatch, Offset);
            }
            else
            {
                waiting.DrawWaitingConfirmManaer(Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            backbuttonheading.SetPositionsOnRotate();
            TextScale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleThree);
            CodeScale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleSix);
            TextLocation = new Vector2(512f, 250f);
            addbutton.SetPositionsOnRotate(1);
            // The location is set after the button's own layout call, so this position is the one
            // used.
            addbutton.vLocation = new Vector2(512f, 480f);
            if (keyboard != null)
                keyboard.SetPositionsOnRotate();
            if (waiting != null)
                waiting.SetPositionsOnRotate();
        }
    }
}
