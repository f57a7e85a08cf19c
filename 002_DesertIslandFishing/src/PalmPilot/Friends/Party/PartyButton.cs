/*
 * Builds the friends page's column of five menu buttons and reports which one was tapped. Each
 * button is stored with its FriendButtonType at the same index of a parallel list, so a tap on
 * button i is read back as types[i]. The owner calls UpdatePartyButton each frame and reads its
 * out value, draws with DrawPartyButton, and calls SetPositionsOnRotate whenever the layout
 * changes to restack the column.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI;

namespace DesertIslandFishing.PalmPilot.Friends.Party
{
    /// <summary>
    /// The column of buttons on the friends main page that open its sub-pages (friends list,
    /// friend code, display name, adding friends, fishing club).
    /// </summary>
    class PartyButton
    {
        /// <summary>
        /// Parallel to types: entry i of each list describes the same button, and Add is the only
        /// place that fills them, always in step.
        /// </summary>
        List<SimpleButton> buttons;
        List<FriendButtonType> types;

        public PartyButton(Player player)
        {
            buttons = new List<SimpleButton>();
            types = new List<FriendButtonType>();
            Add(FriendButtonType.Party, StringID.Friends);
            Add(FriendButtonType.FriendCode, StringID.FriendCode);
            Add(FriendButtonType.DisplayName, StringID.DisplayName);
            Add(FriendButtonType.GetAllFriends, StringID.COD_AddFriends);
            Add(FriendButtonType.FishingClub, StringID.FishingClub);
        }

        /// <summary>
        /// Labels are localized and upper-cased, and every button gets the same 380 width and blue
        /// style so the column lines up.
        /// </summary>
        void Add(FriendButtonType type, StringID name)
        {
            SimpleButton button = new SimpleButton(SEngine.Localization.Localization.GetText((int)name).ToUpper());
            button.SetWidth(380);
            button.SetBlue();
            buttons.Add(button);
            types.Add(type);
        }

        /// <summary>
        /// Every button is updated every frame, even after one has reported a tap, but only the
        /// first tapped button in list order sets Pressed; with no tap Pressed stays None.
        /// </summary>
        public void UpdatePartyButton(Player player, float DeltaTime, Vector2 Offset, out FriendButtonType Pressed)
        {
            Pressed = FriendButtonType.None;
            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].UpdateSimpleButton(player, Offset) && Pressed == FriendButtonType.None)
                {
                    Pressed = types[i];
                }
            }
        }

        public void DrawPartyButton(Vector2 Offset)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].DrawSimpleButton(Offset);
            }
        }

        /// <summary>
        /// Positions are relative to the top centre of the frame the buttons sit in.
        /// </summary>
        public void SetPositionsOnRotate(float OffsetToTopButton)
        {
            // Centres sit half a spacing into each slot: button 0 at OffsetToTopButton + 0.5 ×
            // spacer, button 2 at OffsetToTopButton + 2.5 × spacer, all with X 0.
            float spacer = OrientationMath.GetVerticalBetweenObjects(90);
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].SetPositionsOnRotate(1);
                buttons[i].vLocation = new Vector2(0f, OffsetToTopButton + spacer * (i + 0.5f));
            }
        }
    }
}
