/*
 * Shows the friends table with a bottom bar holding Cancel and Remove Friends. Each update first
 * reads which bar button was pressed, then updates the table. The table reports how many cells are
 * active and whether any entry is checked, and the bar is enabled only while at least one is
 * checked. Cancel asks the caller to close the panel. Remove Friends removes every checked friend,
 * queues a popup with the removed and attempted counts, and re-lays out the table.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.Cell;
using Spring.UI.Colour;
using Spring.UI.DisplayContainers;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.BottomBarButtons;
using Spring.UI.Popup;
using static SEngine.Sengine;
using SEngine;
using SEngine.Player;
using BrasaVel;
using System.Collections.Generic;

namespace Spring.UI.Panel.SubPanel.Friends
{
    class FriendsListManager
    {
        BottomBarButtonManager bottomButtonsManager;

        FriendsListDisplayContainer displayContainer;

        int FriendCount = 0;

        public FriendsListManager(UserData user, PanelBase rootPanel)
        {
            List<string> buttonstrings = new List<string>
            {
                TextDB.GetText(StringID.Cancel),
                TextDB.GetText(StringID.RemoveFriends)
            };

            bottomButtonsManager = new BottomBarButtonManager(buttonstrings, rootPanel);

            Vector2 tablePosition = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());

            // The table spans the panel width and runs from the panel's start Y down to the top of
            // the bottom bar: reference height minus bar height minus start Y.
            Vector2 forceTableSize = new Vector2(rootPanel.GetPanelSize().X, ReferenceScreenRes.Y - bottomButtonsManager.GetBottomBarHeight() - rootPanel.GetPanelStartY());

            displayContainer = new FriendsListDisplayContainer();
            displayContainer.SetupTable(TextDB.GetText(StringID.Friends), user, PartyType.FriendsList, ColourData.TableColourData, AssetContainer.WhitePixelRect, TextJustification.Left, true, rootPanel.GetPanelSize().X - rootPanel.GetPanelBorderLeftRightWidth(), 100, tablePosition, forceTableSize);

            rootPanel.SetHeaderText(TextDB.GetText(StringID.Friends));
            rootPanel.SetHeaderBackButtonActive(true);
        }

        public void UpdateFriendsListManager(Player player, SocialManagerMain socialmanager,PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool ClosePanel)
        {
            bottomButtonsManager.UpdateBottomBarButtonManager(player, DeltaTime, Offset, out int selectedIndex);

            // The table offset is the panel start plus the left-right border, the same offset Draw
            // uses, so updating and drawing share one placement.
            displayContainer.Update(player, Offset + new Vector2(rootPanel.GetPanelStartX() + rootPanel.GetPanelBorderLeftRightWidth(), rootPanel.GetPanelStartY()), DeltaTime, out int activeCells, out int UIDCacheCount, out int friendcount, out string EmailOrUsername, out string FriendName, out bool AtLeastOneSelected);

            // With no active cells the bar's enabled state is left as it was.
            if (activeCells > 0)
            {
                if (AtLeastOneSelected)
                {
                    bottomButtonsManager.Activate();
                }
                else
                {
                    bottomButtonsManager.Deactivate();
                }
            }

            // selectedIndex is -1 when no bar button was pressed; the indices follow the order of
            // buttonstrings.
            if(selectedIndex > -1)
            {
                switch(selectedIndex)
                {
                    case 0: //cancel
                        ClosePanel = true;
                        break;
                    case 1: //delete
                        RemoveFriends(socialmanager);
                        SetPositionsOnRotate();
                        break;
                }
            }
        }

        void RemoveFriends(SocialManagerMain socialmanager, bool ForceRemoveFromAllParties = false)
        {
            List<string> uids = displayContainer.GetUIDForAllCheckedEntries(1);

            var user = socialmanager.GetUser();

            // attempted is the number of checked UIDs; only removed
            // counts successes.
            int attempted = uids.Count;
            int removed = 0;
            for(int i = 0; i < uids.Count; i++)
            {
                // Each UID is removed from the friends list and counted only when the ok output is
                // true.
                user.RemoveFriendByUID(uids[i], PartyType.FriendsList, out bool ok, true);

                if(ok)
                {
                    removed++;
                }
            }

            // Example: three checked entries with two removals reported ok give a popup with 2 and
            // 3; with none checked the loop is skipped and the popup gets 0 and 0.
            RemoveFriendsPopup popup = new RemoveFriendsPopup(removed, attempted);
            PopupQueueManager.Singleton.AddPopupToQueue(popup);
        }

        public void DrawFriendsListManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            displayContainer.Draw(Offset + new Vector2(rootPanel.GetPanelStartX() + rootPanel.GetPanelBorderLeftRightWidth(), rootPanel.GetPanelStartY()), 0.0f, AssetContainer.SocialSprite, springfont, spritebatch);

            bottomButtonsManager.DrawBottomBarButtonManager(Offset, springfont, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            displayContainer.SetPositionsOnRotate();
        }
    }
}
