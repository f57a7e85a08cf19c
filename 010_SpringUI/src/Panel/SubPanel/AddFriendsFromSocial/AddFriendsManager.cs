/*
 * Hosts the add-friends flow: a source picker and, once a source is tapped, an AddFriendsPage. It
 * slides between them with a lerper that goes from 0 (picker shown) to -1 (page shown). In
 * landscape the slide is vertical, scaled by the reference screen height; in portrait it is
 * horizontal, scaled by the width. The page adds one screen of its own offset, so at -1 it rests
 * where the picker was. A close request while the page is showing slides back to the picker and is
 * consumed, rather than closing the panel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Player;
using SEngine.Rendering;

using BrasaVel;
using Spring.Comms;

using Spring.UI.Generic;
using Spring.UI.Cell;
using Spring.UI.Colour;
using Spring.UI.DisplayContainers;
using Spring.UI.Factory;
using Spring.UI.Interfaces;
using Spring.UI.Panel.SubPanel.SocialLoginStatus;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.BottomBarButtons;

namespace Spring.UI.Panel.SubPanel.AddFriendsFromSocial
{
    class AddFriendsManager
    {
        private LerpHandler_Float lerper;
        private AddFriendSourcePicker addFriendsSourcePicker;

        private AddFriendsPage addFriendsPage;

        float yOffset;
        public AddFriendsManager(SocialManagerMain socialmanager, PanelBase rootPanel)
        {
            lerper = new LerpHandler_Float();
            // The page is given this Y (top padding plus header height) to place its content below
            // the header.
            yOffset = SpringUI_Main.Paddings[0] + rootPanel.GetHeaderHeight();
            addFriendsSourcePicker = new AddFriendSourcePicker(socialmanager);

            rootPanel.SetHeaderText(TextDB.GetText(StringID.GetAllFriends));
            rootPanel.SetHeaderBackButtonActive(true);

            SetPositionsOnRotate(rootPanel);
        }
        public void UpdateAddFriendsManager(Player player, SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool ClosePanel)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            Vector2 offset = Vector2.Zero;
            if (Orientation.IsLandscape)
            {
                // For example, in portrait with a reference width of 720 and Value -0.5, the
                // offset is (-360, 0): the picker is half off-screen and the page sits at +360.
                offset = new Vector2(0f, Sengine.ReferenceScreenRes.Y * lerper.Value);
            }
            else
            {
                offset = new Vector2(Sengine.ReferenceScreenRes.X * lerper.Value, 0f);
            }


            SocialType typeSelected = addFriendsSourcePicker.UpdateSourcePickerManager(player, DeltaTime, Offset+offset);
            if (typeSelected != SocialType.None)
            {
                // Each tap builds a fresh page, which issues a new friend request and replaces any
                // previous page.
                addFriendsPage = new AddFriendsPage(typeSelected, socialmanager, yOffset, rootPanel);
                lerper.SetLerp(false, 0f, -1f, 3f);
            }

            // The page gets input only while it is shown or sliding in. While sliding back (target
            // 0) it is drawn but ignores touches. The exit result is not used.
            if (lerper.Value != 0f)
            {
                if (lerper.TargetValue != 0f)
                {
                    bool exit;
                    addFriendsPage.UpdateAddFriendsManager(DeltaTime, player, socialmanager, Offset + offset, rootPanel, out exit);
                }
            }
            // While the picker alone is showing (Value 0), ClosePanel is left set so the caller
            // can close the whole panel.
            if (lerper.Value != 0 && ClosePanel)
            {
                lerper.SetLerp(false, -1f, 0f, 3f);
                ClosePanel = false;
            }
        }
        public void DrawAddFriendsManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            Vector2 offset = Vector2.Zero;
            if (Orientation.IsLandscape)
            {
                offset = new Vector2(0f, Sengine.ReferenceScreenRes.Y * lerper.Value);
            }
            else
            {
                offset = new Vector2(Sengine.ReferenceScreenRes.X * lerper.Value, 0f);
            }

            addFriendsSourcePicker.DrawSourcePicker(Offset + offset, spritebatch, rootPanel);
            // The page is still drawn during the slide back until Value reaches exactly 0.
            if(lerper.Value != 0)
            {
                addFriendsPage.DrawAddFriendsManager(Offset + offset, springfont, spritebatch, rootPanel);
            }

        }
        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            addFriendsSourcePicker.SetPositionsOnRotate(rootPanel.GetPanelSize(), rootPanel.GetPanelPosition(), rootPanel.GetHeaderHeight());
            // The page is only repositioned while it exists and is at least partly on screen.
            if (lerper.Value != 0 && addFriendsPage != null)
            {
                addFriendsPage.SetPositionsOnRotate();
            }
        }
    }
}
