/*
 * Runs a screen where the player picks one display name from a table of checkboxes and confirms it
 * with the bottom buttons. The constructor builds the table from the player's user data and marks
 * row 1 as the current choice. Each update turns a click in column 1 into a single-choice
 * selection, then reads the bottom buttons and, on button 1, saves the stored name unless row 1 is
 * chosen. TableCentreTop stays at zero until SetPositionsOnRotate runs. Update and draw both shift
 * the offset 1024 pixels right so the page sits one screen width from the caller's origin.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.PalmPilot.Friends.BottomButtons;
using DesertIslandFishing.PalmPilot.FreindDisplayManager;
using Microsoft.Xna.Framework;
using SEngine;
using BrasaVel;
using BrasaVel.Friends;

namespace DesertIslandFishing.PalmPilot.Friends.DisplayName
{
    /// <summary>
    /// THIS IS THE MANAGER CLASS FOR THE NAME SWITCHER
    /// </summary>
    class DisplayNameManager
    {
        /// <summary>
        /// Static, so every instance shares it, and each new instance replaces it.
        /// </summary>
        static TableColourData tablecolourdata;

        DisplayContainer display;

        Vector2 TableCentreTop;

        BackButtonAndHeading backbuttonheading;
        /// <summary>
        /// Row index of the checked name. Choosing row 1 disables bottom button 1, and confirming
        /// while row 1 is chosen skips SetNewDisplayName.
        /// </summary>
        int SelectedName;
        /// <summary>
        /// Column 0 text of the last newly chosen row. It is only used when SelectedName is not 1.
        /// </summary>
        string NewName;

        BottomButtonManager buttonmanager;

        public DisplayNameManager(Player player)
        {
            backbuttonheading = new BackButtonAndHeading(PartyScreenState.SwitchDisplayName);
            UserData user = player.socialmanager.GetUser();

            tablecolourdata = new TableColourData(new Vector3(0.1f, 0.1f, 0.3f), new Vector3(0.2f, 0.5f, 0.5f), Vector3.One, Vector3.One, 1f, 0.1f, true, true);

            display = TableConstructor_FriendsList.TableConstructor_MakeDisplayNameSelector(player.socialmanager.GetUser(),
                 tablecolourdata, Game1.WHitePixelRect);

            // Because row 1 counts as already chosen, a click on row 1 does nothing until another
            // row has been picked.
            SelectedName = 1;

            buttonmanager = new BottomButtonManager(PartyScreenState.SwitchDisplayName);
        }

        public bool UpdateDisplayNameManager(float DeltaTime, Player player, Vector2 Offset)
        {
            // The same 1024 shift is applied in DrawDisplayNameManager, so hit-testing and drawing
            // line up.
            Offset.X += 1024;
            bool ReturnValue = false;

            int DisplayMessageCode;
            int CheckMessageCode;

            display.UpdateDisplayContainer(player, Offset + TableCentreTop, out DisplayMessageCode, out CheckMessageCode);
            // Reacts only to a valid row whose column 1 checkbox was clicked.
            if (DisplayMessageCode > -1 && CheckMessageCode == 1)
            {
                /// CLICKED ON A CHECKBOX
                if (DisplayMessageCode != SelectedName)
                {
                    if (DisplayMessageCode == 1)
                    {
                        /// THE PLEYER HAS SELECTED NO DISPLAY NAME
                        buttonmanager.ActivateOne(1, false);
                    }
                    else
                    {

                        buttonmanager.ActivateAll();
                    }

                    // Clearing the whole column before checking the new box keeps a single row
                    // checked, like a radio group.
                    display.SetAllCheckBoxesForThisColumn(1, false);
                    display.SetCheckBoxForThisColumn(DisplayMessageCode, CheckMessageCode, true);
                    SelectedName = DisplayMessageCode;
                    NewName = display.GetCurrentDisplayString(DisplayMessageCode, 0);
                }
            }

            // -1 means no bottom button was pressed this frame. Any other value makes the method
            // return true.
            int bottombuttonresult = buttonmanager.UpdateBottomButtonManager(Offset, player, DeltaTime);
            if (bottombuttonresult != -1)
            {
                ReturnValue = true;
                if (bottombuttonresult == 1)
                {
                    // For example, picking row 3 and then pressing button 1 saves row 3's text.
                    // With row 1 chosen nothing is saved, but true is still returned.
                    if (SelectedName != 1)
                    {
                        player.socialmanager.GetUser().SetNewDisplayName(NewName, true);
                    }
                }
            }

            // OR-ing keeps an earlier true and also reports a back press from the heading.
            ReturnValue |= backbuttonheading.UpdateBackButtonAndHeading(player, Offset);

            return ReturnValue;
        }

        public void DrawDisplayNameManager(Vector2 Offset)
        {
            Offset.X += 1024;
            display.DrawDisplayContainer(Offset + TableCentreTop, MobileDeviceFrame.BottomOfViewableSpace);
            buttonmanager.DrawBottomButtonManager(Offset);
            backbuttonheading.DrawBackButtonAndHeading(Offset);
        }

        public void SetPositionsOnRotate()
        {
            TableCentreTop =
                new Vector2(0, MobileDeviceFrame.TopSpace + MobileDeviceFrame.TaskBarHeight);

            // TaskBarHeight is added a second time here, so the table starts two task-bar heights
            // below TopSpace, plus the table's buffer.
            TableCentreTop.Y += MobileDeviceFrame.TaskBarHeight;

            // The table is laid out first, and its buffer is read afterwards to push
            // TableCentreTop further down.
            display.SetPositionsOnRotate();

            /// GET THE BUFFER
            TableCentreTop.Y += display.GetBuffer().Y;

            buttonmanager.SetPositionsOnRotate();
            backbuttonheading.SetPositionsOnRotate();
        }

    }
}
