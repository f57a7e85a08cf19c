/*
 * One page of the add-friends flow. It requests friends from a single social platform, polls until
 * they arrive, then shows them in a checkbox table with an Add button on a bottom bar. Selecting
 * rows shows the bottom bar; deselecting hides it. Pressing Add adds every checked friend to the
 * user's friends list, removes them from the local list and rebuilds the table. All offsets are
 * pushed one screen along the slide axis so the page sits just beyond the host's view until the
 * host slides it in.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Player;
using SEngine.Rendering;


using BrasaVel;
using Spring.Comms;
using Spring.UI.DisplayContainers;
using Spring.UI.Cell;
using Spring.UI.Colour;
using Spring.UI.Localization;

using Spring.UI.Factory;
using Spring.UI.Interfaces;
using Spring.UI.Generic;
using Spring.UI.Panel.SubPanel.BottomBarButtons;

namespace Spring.UI.Panel.SubPanel.AddFriendsFromSocial
{
    class AddFriendsPage
    {

        private List<SocialPair> returnedfriends;

        private bool WaitingForSoacialsToBeReturned;

        private AddFriendsDisplayContainer displayContainer;
        float VerticalDragOffset;

        private BottomBarButtonManager bottomBarButtonManager;

        float yOffset;
        public AddFriendsPage(SocialType type, SocialManagerMain socialmanager, float offsetY, PanelBase rootPanel)
        {
            yOffset = offsetY;
            bool waitForFriends = false;
            List<SocialType> arrayTypes = new List<SocialType>();
            switch (type)
            {
                case SocialType.Facebook:
                    arrayTypes.Add(SocialType.Facebook);
                    // Only these three platforms issue a request. Any other type leaves
                    // waitForFriends false and asks for nothing.
                    socialmanager.GetFriendsFromSocialPlatform(arrayTypes, out waitForFriends);
                    break;
                case SocialType.GooglePlayServices:
                    arrayTypes.Add(SocialType.GooglePlayServices);
                    socialmanager.GetFriendsFromSocialPlatform(arrayTypes, out waitForFriends);
                    break;
                case SocialType.IOS_GameCentre:
                    arrayTypes.Add(SocialType.IOS_GameCentre);
                    socialmanager.GetFriendsFromSocialPlatform(arrayTypes, out waitForFriends);
                    break;
            }
            // When no wait is reported, the flag stays false; the null displayContainer still
            // sends the first update into the polling branch, which builds the table.
            if (waitForFriends)
            {
                WaitingForSoacialsToBeReturned = true;
            }
            List<string> buttonStrings = new List<string>();
            buttonStrings.Add(TextDB.GetText(StringID.Add));
            bottomBarButtonManager = new BottomBarButtonManager(buttonStrings, rootPanel);
        }
        public void UpdateAddFriendsManager(float DeltaTime, Player player, SocialManagerMain socialmanager, Vector2 MainOffset, PanelBase rootPanel, out bool exit)
        {
            if (Orientation.IsLandscape)
            {
                // The page is shifted by one full screen in the slide direction. The host's -1
                // slide cancels this when the page is fully in.
                MainOffset.Y += Sengine.ReferenceScreenRes.Y;
            }
            else
            {
                MainOffset.X += Sengine.ReferenceScreenRes.X;
            }

            exit = false;
            // Polls every frame until the platform reports it is no longer waiting and the table
            // exists, then builds the table once.
            if (WaitingForSoacialsToBeReturned || displayContainer == null)
            {
                bool waitForFreinds = false;
                returnedfriends = socialmanager.socialplatformmanager.GetAllFreindsFromRequestedPltforms(out waitForFreinds, true);
                if (!waitForFreinds)
                {
                    SetUpTable(socialmanager, rootPanel);
                }
            }
            // SetUpTable clears the waiting flag, so the table takes input on the same frame it is
            // built.
            if (!WaitingForSoacialsToBeReturned)
            {

                int buttonPressed;
                int buttonID;
                int rowIndex;
                string rowUID;
                string rowDescription;
                bool rowSelected = false;
                displayContainer.Update(player, MainOffset+new Vector2(rootPanel.GetPanelStartX(),rootPanel.GetPanelStartY()), DeltaTime, out buttonPressed, out buttonID, out rowIndex, out rowUID, out rowDescription, out rowSelected);
                // A table interaction reports a button index. Whether any row is now selected
                // decides whether the bottom bar slides in or out.
                if (buttonPressed > -1)
                {
                    if (rowSelected)
                    {
                        bottomBarButtonManager.Activate();
                    }
                    else
                    {
                        bottomBarButtonManager.Deactivate();
                    }
                }

                // The out value is reused for the bottom bar. The bar has only the Add button, so
                // any index above -1 means Add.
                bottomBarButtonManager.UpdateBottomBarButtonManager(player, DeltaTime, MainOffset, out buttonPressed);
                if (buttonPressed > -1)
                {
                    UserData user = socialmanager.GetUser();
                    List<SocialPair> _AddFriends = new List<SocialPair>();
                    //get all socails for selected 
                    for (int i = 1; i < displayContainer.GetRowCount(); i++)
                    {
                        if (displayContainer.GetCheckBoxState(i, 1))
                        {
                            for (int j = 0; j < returnedfriends.Count; j++)
                            {
                                if (returnedfriends[j].UID == displayContainer.GetRowUID(i))
                                {
                                    _AddFriends.Add(returnedfriends[j]);
                                }
                            }
                        }
                    }
                    user.AddFriend(_AddFriends, PartyType.FriendsList, true);
                    // The loop runs backwards so RemoveAt never shifts an index still to be
                    // visited. The i < Count guard stops later rows indexing past the end once
                    // item i is gone; for example, with three friends, removing index 2 leaves
                    // Count 2 and skips the rest of the rows.
                    for (int i = returnedfriends.Count - 1; i > -1; i--)
                    {
                        for(int j=0; j<displayContainer.GetRowCount(); j++)
                        {
                            if(displayContainer.GetCheckBoxState(j,1) && i < returnedfriends.Count)
                            {
                                if (returnedfriends[i].UID == displayContainer.GetRowUID(j))
                                {
                                    returnedfriends.RemoveAt(i);
                                }
                            }
                        }
                    }
                    // Building a new container clears all checkboxes and shows only the friends
                    // that were not added.
                    SetUpTable(socialmanager, rootPanel);
                }
            }
        }
        private void SetUpTable(SocialManagerMain socialmanager, PanelBase rootPanel)
        {
            WaitingForSoacialsToBeReturned = false;
            Vector2 TableToplhs = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
            // The table height is the screen height less the bottom bar, the panel start Y and the
            // bottom padding. For example, 1280 - 60 - 200 - 20 = 1000.
            Vector2 TableSize = new Vector2(rootPanel.GetPanelSize().X, (Sengine.ReferenceScreenRes.Y - bottomBarButtonManager.GetBottomBarHeight()) - rootPanel.GetPanelStartY() - (SpringUI_Main.Paddings[1]));
            displayContainer = new AddFriendsDisplayContainer();

            displayContainer.SetTableProperties(TextDB.GetText(StringID.SelectFriends), PartyType.FriendsList, returnedfriends, socialmanager.GetUser(), ColourData.TableColourData, AssetContainer.WhitePixelRect, TextJustification.Left, SpringUI_Main.SubPanelWidth - (2 * 2), 100, true, TableToplhs, TableSize);
            SetPositionsOnRotate();
        }
        public void DrawAddFriendsManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            if (Orientation.IsLandscape)
            {
                Offset.Y += Sengine.ReferenceScreenRes.Y;
            }
            else
            {
                Offset.X += Sengine.ReferenceScreenRes.X;
            }
            // Nothing is drawn until the friend list has arrived and the table exists.
            if (!WaitingForSoacialsToBeReturned && displayContainer != null)
            {
                displayContainer.Draw(Offset + new Vector2(rootPanel.GetPanelStartX(),rootPanel.GetPanelStartY()), 0f, springfont, spritebatch);
                bottomBarButtonManager.DrawBottomBarButtonManager(Offset, springfont, spritebatch);
            }
        }
        /// <summary>
        /// Needs displayContainer to exist; SetUpTable only calls it after creating the container.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            displayContainer.SetPositionsOnRotate();
            VerticalDragOffset = 100f; //standard drag amount
            // The drag range is 100 + 4 × 20 plus the container's buffer height. For example, with
            // a buffer Y of 30 it is 210.
            VerticalDragOffset += (4 * (20f));
            VerticalDragOffset += displayContainer.GetDisplayBuffer().Y;
        }
    }
}
