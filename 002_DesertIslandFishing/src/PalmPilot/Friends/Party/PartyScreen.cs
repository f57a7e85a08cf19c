/*
 * Runs a friends list where checking rows in column 1 enables the bottom button that removes those
 * friends. It has two modes: the table mode and, after a removal, a confirm screen.
 * UsingConfirmActionScreen is set only in RemoveFriends and is never cleared in this class. Update
 * returns true when a back press happens, either through bottom button 0 or the heading.
 * TableCentreTop stays at zero until SetPositionsOnRotate runs.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.PalmPilot.Friends.BottomButtons;
using DesertIslandFishing.PalmPilot.FreindDisplayManager;
using Microsoft.Xna.Framework;
using SEngine;
using BrasaVel;
using BrasaVel.Friends;
using System.Collections.Generic;
using Spring.Comms;

namespace DesertIslandFishing.PalmPilot.Friends.Party
{
    class PartyScreen
    {
        DisplayContainer display;

        Vector2 TableCentreTop;

        BackButtonAndHeading backbuttonheading;

        BottomButtonManager butombuttons;
        ConfirmPartyAction confirmactionscreen;

        bool UsingConfirmActionScreen;

        public PartyScreen(Player player, FriendButtonType ViewPartyButton)
        {
            backbuttonheading = new BackButtonAndHeading(PartyScreenState.ShowingFriends);
            display = TableConstructor_FriendsList.TableConstructor_MakeFriendsList(player.socialmanager.GetUser(), PartyType.FriendsList,
                GameFlags.GetTableColourData(), Game1.WHitePixelRect, true);
            butombuttons = new BottomButtonManager(PartyScreenState.ShowingFriends);
        }

        public bool UpdatePartyScreen(float DeltaTime, Player player, Vector2 Offset)
        {
            Offset.X += 1024;

            if (UsingConfirmActionScreen)
            {
                // The non-short-circuit | updates both the heading and the confirm screen every
                // frame, even when the first already returned true.
                return backbuttonheading.UpdateBackButtonAndHeading(player, Offset) |
                confirmactionscreen.UpdateConfirmPartyAction(player,DeltaTime,Offset);
            }
            else
            {
                int DisplayMessageCode;
                int CheckMessageCode;

                display.UpdateDisplayContainer(player, Offset + TableCentreTop, out DisplayMessageCode, out CheckMessageCode);
                {
                    /// CLICKED ON A CHECKBOX
                    if (DisplayMessageCode != -1 && CheckMessageCode == 1)
                    {
                        /// TOGGLE CHECKBOX STATE
                        if (display.GetCheckBoxStateForThisColumn(DisplayMessageCode, CheckMessageCode))
                        {
                            display.SetCheckBoxForThisColumn(DisplayMessageCode, CheckMessageCode, false);
                            // Unchecking the last box disables button 1, so removal cannot run
                            // with nothing checked.
                            if (!display.AreAnyBoxesCheckedInThisColumn(1))
                            {
                                butombuttons.ActivateOne(1, false);
                            }
                        }
                        else
                        {
                            display.SetCheckBoxForThisColumn(DisplayMessageCode, CheckMessageCode, true);
                            // Any newly checked box enables all bottom buttons.
                            butombuttons.ActivateAll();
                        }
                    }
                }

                /// THIS BLOCK DEALS WITH THE BUTTON PRESSES.
                int bottombuttonresult = butombuttons.UpdateBottomButtonManager(Offset, player, DeltaTime);
                if (bottombuttonresult > -1)
                {
                    // Button 0 returns at once, and any other button removes the checked friends.
                    if (bottombuttonresult == 0)
                    {
                        /// BACK BUTTON
                        return true;
                    }
                    else
                    {
                        /// DELETE BUTTON
                        RemoveFriends(player);

                        // RemoveFriends has just created the confirm screen, and this call lays it
                        // out through the null check below.
                        SetPositionsOnRotate();
                    }
                }

                // In table mode the heading's back button also ends the screen.
                return backbuttonheading.UpdateBackButtonAndHeading(player, Offset);
            }
        }

        void RemoveFriends(Player player, bool ForceRemoveFromAllParties = false)
        {
            // These are the UIDs of the entries checked in column 1.
            List<string> ListOfUIDs = display.GetUIDForAllCheckedEntries(1);
            int DeleteYou = 0;
            // DeleteOthers is never changed here and reaches the confirm screen as 0.
            int DeleteOthers = 0;

            UserData user = player.socialmanager.GetUser();

            bool Removed;

            for (int i = 0; i < ListOfUIDs.Count; i++)
            {
                // Only removals that report success are counted. For example, with 3 checked and 2
                // removed, DeleteYou is 2.
                user.RemoveFriendByUID(ListOfUIDs[i], Spring.Comms.PartyType.FriendsList, out Removed, true);
                if (Removed)
                {
                    DeleteYou++;
                }
            }

            confirmactionscreen = new ConfirmPartyAction( DeleteYou, DeleteOthers);
            UsingConfirmActionScreen = true;
        }

        public void DrawPartyScreen(Vector2 Offset)
        {
            Offset.X += 1024;

            // In confirm mode only the confirm screen and the heading are drawn. The table and
            // bottom buttons are hidden.
            if (UsingConfirmActionScreen)
            {
                confirmactionscreen.DrawConfirmPartyAction(Offset);
                backbuttonheading.DrawBackButtonAndHeading(Offset);
            }
            else
            {
                display.DrawDisplayContainer(Offset + TableCentreTop, MobileDeviceFrame.BottomOfViewableSpace);
                backbuttonheading.DrawBackButtonAndHeading(Offset);
                butombuttons.DrawBottomButtonManager(Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            TableCentreTop =
                new Vector2(0, MobileDeviceFrame.TopSpace + MobileDeviceFrame.TaskBarHeight);
            // The table starts two task-bar heights below TopSpace, then is pushed down by the
            // table's buffer.
            TableCentreTop.Y += MobileDeviceFrame.TaskBarHeight;

            display.SetPositionsOnRotate();

            /// GET THE BUFFER
            TableCentreTop.Y += display.GetBuffer().Y;

            backbuttonheading.SetPositionsOnRotate();
            butombuttons.SetPositionsOnRotate();

            // This is null until the first removal.
            if (confirmactionscreen != null)
            {
                confirmactionscreen.SetPositionsOnRotate();
            }
        }
    }
}
