/*
 * The main options panel: a fixed list of five buttons whose indices 0 to 4 the update switch maps
 * to sub-panel states. Each update advances the lerper, runs the base panel update, which can ask
 * for the panel to close, and then polls the button container. Presses are dropped while a popup
 * is showing. Unless the server is skipped for debugging, every button except 0 and 3 needs a
 * server connection and a Selvanex pair retrieved from the database; otherwise a "not signed in"
 * popup is queued and nothing else happens. Button 3 also needs a Facebook sign-in before it opens
 * its sub-panel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;

using BrasaVel;
using Spring.Comms;

using Spring.UI.Colour;
using Spring.UI.Factory;
using Spring.UI.Localization;
using Spring.UI.Popup;

namespace Spring.UI.Panel.MainPanel
{
    class MainPanelManager : PanelBase
    {

        PanelButtonsContainer buttonContainer;

        LerpHandler_Float lerper;
        /// <summary>
        /// The panel sits at (Paddings[2], Paddings[0]), is MainPanelWidth wide, and fills the
        /// reference screen height less Paddings[0] and Paddings[1].
        /// </summary>
        public MainPanelManager() : base(TextDB.GetText(StringID.Options), false, new Vector2(SpringUI_Main.Paddings[2], SpringUI_Main.Paddings[0]),
                                    SpringUI_Main.MainPanelWidth, Sengine.ReferenceScreenRes.Y - SpringUI_Main.Paddings[0] - SpringUI_Main.Paddings[1])
        {
            lerper = new LerpHandler_Float();
            buttonContainer = new PanelButtonsContainer(new Vector2(GetPanelStartX(), GetPanelStartY()), GetPanelSize());
            // The order of these AddButton calls fixes the indices used in the switch below: 0
            // social login, 1 display name, 2 friends, 3 get all friends, 4 friend code. Inserting
            // a button shifts every later case.
            buttonContainer.AddButton(TextDB.GetText(StringID.SocialLoginButton), 250f);
            buttonContainer.AddButton(TextDB.GetText(StringID.DisplayName), 250f);
            buttonContainer.AddButton(TextDB.GetText(StringID.Friends), 250f);
            buttonContainer.AddButton(TextDB.GetText(StringID.GetAllFriends), 250f);
            buttonContainer.AddButton(TextDB.GetText(StringID.FriendCode), 250f);
        }
        public void UpdateMainPanelManager(Player player, SocialManagerMain socialmanager,  float DeltaTime, Vector2 Offset, out bool closePanel, ref bool backButtonPressed)
        {
            closePanel = false;
            lerper.UpdateLerpHandler(DeltaTime);
            UpdatePanel(player, DeltaTime, Offset, out closePanel, ref backButtonPressed);

            int buttonPressed;
            buttonContainer.UpdatePanelButtonsContainer(player, DeltaTime, Offset, out buttonPressed);
            // Any queued popup blocks the buttons, so a tap on a dialog can't also trigger a panel
            // button beneath it.
            if (PopupQueueManager.Singleton.PopupActive())
            {
                buttonPressed = -1;
            }

            if (buttonPressed > -1)
            {
                if (!DebugFlags.SkipServer)
                {
                    // Social login (0) has to work before the user is signed in, so it skips these
                    // checks. Get all friends (3) has its own Facebook check in the switch.
                    if (buttonPressed != 0 && buttonPressed != 3)
                    {
                        if (!SpringCommManager.Singleton.ConnectedToServer)
                        {
                            PopupDialogBase popup = new PopupDialogBase(TextDB.GetText(StringID.NotSignedIn));
                            popup.AddButton(TextDB.GetText(StringID.OK),true);
                            PopupQueueManager.Singleton.AddPopupToQueue(popup);
                            // Returning here leaves the sub-panel state unchanged for this frame.
                            return;
                        }
                        bool retreivedFromDB;
                        // Only the retreivedFromDB flag is used; the returned pair is discarded.
                        socialmanager.GetUser().GetThisSocialPair(SocialType.Selvanex, out retreivedFromDB);
                        if (!retreivedFromDB)
                        {
                            PopupDialogBase popup = new PopupDialogBase(TextDB.GetText(StringID.NotSignedIn));
                            popup.AddButton(TextDB.GetText(StringID.OK), true);
                            PopupQueueManager.Singleton.AddPopupToQueue(popup);
                            return;
                        }
                    }
                }
                switch (buttonPressed)
                {
                    case 0:
                        //social login
                        SpringUI_Main.Instance.ChangeState(SubPanelState.SOCIAL_LOGIN);
                        break;
                    case 1:
                        //change display name
                        SpringUI_Main.Instance.ChangeState(SubPanelState.DISPLAY_NAME);
                        break;
                    case 2:
                        //view friends
                        SpringUI_Main.Instance.ChangeState(SubPanelState.FRIENDS_LIST);

                        break;
                    case 3:
                        //get all friends
                        if (!socialmanager.GetIsSignedIn(SocialType.Facebook))
                        {
                            // Without a Facebook sign-in, the add-friends list would have no
                            // source to offer, so a hint popup is shown instead.
                            PopupDialogBase popup = new PopupDialogBase(TextDB.GetText(StringID.AddFacebookFriends));
                            popup.AddButton(TextDB.GetText(StringID.OK),true);
                            PopupQueueManager.Singleton.AddPopupToQueue(popup);
                            return;
                        }
                        SpringUI_Main.Instance.ChangeState(SubPanelState.ADD_FRIENDS_LIST);
                        break;
                    case 4:
                        //get search friends
                        SpringUI_Main.Instance.ChangeState(SubPanelState.FRIEND_CODE);
                        break;
                }
            }
        }
        public void DrawMainPanelManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            DrawPanelFrame(Offset, spritebatch);
            buttonContainer.DrawPanelButtonsContainer(Offset, spritebatch);
            DrawPanelHeader(Offset, springfont, spritebatch);
        }
        /// <summary>
        /// The panel geometry is recomputed with the same formula as the constructor. The button
        /// container is repositioned afterwards so it reads the updated panel bounds.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            base.SetPositionsOnRotate(new Vector2(SpringUI_Main.Paddings[2],SpringUI_Main.Paddings[0]), SpringUI_Main.MainPanelWidth, Sengine.ReferenceScreenRes.Y - SpringUI_Main.Paddings[0] - SpringUI_Main.Paddings[1]);
            buttonContainer.SetPositionsOnRotate(this);
        }
    }
}
