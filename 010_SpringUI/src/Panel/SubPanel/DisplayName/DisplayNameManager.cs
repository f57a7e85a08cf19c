/*
 * Lets the player pick one of their display names and make it primary. A bottom bar offers Change
 * (id 0) and Refresh (id 1), and a display container lists the names. Picking a row stores its
 * name as the selection, which starts as the current primary name. Change does nothing for an
 * empty selection, closes the panel when the selection already is the primary name, and otherwise
 * queues a confirmation popup. Refresh rebuilds the container from the user's data and resets the
 * selection.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using Spring.UI.Cell;
using Spring.UI.Popup;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.BottomBarButtons;
using BrasaVel;
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.UI.DisplayContainers;
using Spring.UI.Colour;

namespace Spring.UI.Panel.SubPanel.DisplayName
{
    class DisplayNameManager
    {
        BottomBarButtonManager bottomButtonsManager;
        DisplayNameDisplayContainer displayContainer;

        /// <summary>
        /// The name Change acts on; null or empty means Change does nothing.
        /// </summary>
        string DisplayNameSelected;

        public DisplayNameManager(UserData user, PanelBase rootPanel)
        {
            List<string> buttons = new List<string>()
            {
                TextDB.GetText(StringID.Change),
                "Refresh"
            };


            this.bottomButtonsManager = new BottomBarButtonManager(buttons, rootPanel);
            this.bottomButtonsManager.Activate();


            DisplayNameSelected = user.socialpaircontainer.PrimaryDisplayName;




            Vector2 pos = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
            // Height runs from the panel start down to the bottom bar, less the second padding
            // value. Example: a reference height of 768, bar 100, start 120 and padding 20 give
            // 528.
            Vector2 size = new Vector2(rootPanel.GetPanelSize().X, Sengine.ReferenceScreenRes.Y - this.bottomButtonsManager.GetBottomBarHeight() - rootPanel.GetPanelStartY() - SpringUI_Main.Paddings[1]);


            this.displayContainer = new DisplayNameDisplayContainer();
            this.displayContainer.PopulateData(
                TextDB.GetText(StringID.DisplayName),
                user,
                ColourData.TableColourData,
                AssetContainer.WhitePixelRect,
                TextJustification.Left,
                rootPanel.GetPanelSize().X - rootPanel.GetPanelBorderLeftRightWidth(),
                pos, 
                size,
                100,
                20);










            rootPanel.SetHeaderText(TextDB.GetText(StringID.DisplayName));
            rootPanel.SetHeaderBackButtonActive(true);
        }

        public void UpdateDisplayNameManager(Player player, SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool ClosePanel)
        {
            int id;
            this.bottomButtonsManager.UpdateBottomBarButtonManager(player, DeltaTime, Offset, out id);


            int UIDOne;
            int UIDTwo;
            int UIDThree;
            string UIIDFour;

            string name;
            // The position adds the left/right border width to the panel start, matching the draw
            // offset, so touches land on the rows where they are drawn.
            this.displayContainer.Update(player, Offset + new Vector2(rootPanel.GetPanelStartX() + rootPanel.GetPanelBorderLeftRightWidth(), rootPanel.GetPanelStartY()), DeltaTime, out UIDOne, out UIDTwo, out UIDThree, out UIIDFour, out name);

            // Only when the first out value is positive and the second is exactly 1 does the
            // returned name become the selection; other results leave it unchanged.
            if(UIDOne > 0 && UIDTwo == 1)
            {
                this.DisplayNameSelected = name;
            }

            // Negative ids start nothing.
            if (id > -1)
            {
                switch (id)
                {
                    case 0:

                        // Count() here is LINQ over the string's characters, so an empty name is
                        // rejected like null.
                        if (DisplayNameSelected == null || DisplayNameSelected.Count() == 0)
                        {
                            return;
                        }
                        // Choosing the name that is already primary closes the panel without a
                        // popup.
                        if (socialmanager.GetUser().socialpaircontainer.PrimaryDisplayName == DisplayNameSelected)
                        {
                            ClosePanel = true;
                            return;
                        }
                        ConfirmChangeDisplayNamePopup newName = new ConfirmChangeDisplayNamePopup(DisplayNameSelected);
                        // The change itself is left to the confirmation popup; ClosePanel is not
                        // set, so this screen stays open.
                        PopupQueueManager.Singleton.AddPopupToQueue(newName);

                        break;
                    case 1:

                        Vector2 pos = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
                        Vector2 size = new Vector2(rootPanel.GetPanelSize().X, Sengine.ReferenceScreenRes.Y - this.bottomButtonsManager.GetBottomBarHeight() - rootPanel.GetPanelStartY() - SpringUI_Main.Paddings[1]);


                        // Refresh replaces the container with a new one built from the current
                        // user data, dropping any pick made in the old one.
                        this.displayContainer = new DisplayNameDisplayContainer();
                        this.displayContainer.PopulateData(
                            TextDB.GetText(StringID.DisplayName),
                            socialmanager.GetUser(),
                            ColourData.TableColourData,
                            AssetContainer.WhitePixelRect,
                            TextJustification.Left,
                            rootPanel.GetPanelSize().X - rootPanel.GetPanelBorderLeftRightWidth(),
                            pos,
                            size,
                            100,
                            20);

                        // Resetting to the primary name means Change right after a refresh closes
                        // the panel unless a new row is picked.
                        this.DisplayNameSelected = socialmanager.GetUser().socialpaircontainer.PrimaryDisplayName;

                        break;

                }
            }
        }

        public void DrawDisplayNameManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            this.displayContainer.Draw(Offset + new Vector2(rootPanel.GetPanelStartX() + rootPanel.GetPanelBorderLeftRightWidth(), rootPanel.GetPanelStartY()),0,
                AssetContainer.SocialSprite, springfont, spritebatch);

            // The bottom bar is drawn after the list, so it sits on top.
            this.bottomButtonsManager.DrawBottomBarButtonManager(Offset, springfont, spritebatch);
        }


        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            this.bottomButtonsManager.SetPositionsOnRotate(rootPanel);

            this.displayContainer.SetPositionsOnRotate();
        }
    }
}
