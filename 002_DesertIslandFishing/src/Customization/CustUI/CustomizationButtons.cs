/*
 * Runs the island-customization side panel. It has two mode buttons that switch
 * IslandCustomizationManager.currentMode between Place and Edit, a holder with a sell-or-remove
 * button and a reset button, and a slot counter. CustomizationButtons owns the holder and passes
 * sell or remove labels and item counts on to it. The holder is shown only in Edit mode while an
 * item is selected. UpdateCustomizationButtonsLerper advances the slide animations, and both input
 * handling and drawing read them through lerpOffset. Both classes slide along X by lerper.Value *
 * 512, so Value 0 is the resting position.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.TackleBox;
using ProductPage = DesertIslandFishing.TackleBox.ProductPage;
using Localization = SEngine.Localization;

namespace DesertIslandFishing.Customization.CustUI
{
    class CustomizationButtons
    {
        /// <summary>
        /// Button currently shown as selected; it is deselected when a different mode button
        /// changes the mode.
        /// </summary>
        ModeSelectButton prevPressedButton;
        float xEdgePosition;
        /// <summary>
        /// Index 0 is the Place button and index 1 the Edit button; UpdateCustomizationButtons
        /// relies on that order.
        /// </summary>
        List<ModeSelectButton> modeSelectButtons;
        public EditModeButtonsHolder editModeButtons;
        /// <summary>
        /// Panel slide animation; its Value scales a 512-unit X offset, so 0 is resting and 1 is
        /// shifted 512 units right.
        /// </summary>
        LerpHandler_Float lerper;
        Vector2 lerpOffset;
        /// <summary>
        /// True from HideCustomizationButtons until ShowCustomizationButtons; guards both so
        /// repeated calls don't restart the lerp.
        /// </summary>
        bool Hide;
        SlotCounter counter;
        internal static Rectangle PlaceButtonIconRect = new Rectangle(327, 126, 28, 17);
        internal static Rectangle EditButtonIconRect = new Rectangle(298, 121, 28, 21);

        public CustomizationButtons()
        {
            this.lerper = new LerpHandler_Float();
            // Starts the panel sliding from Value 1 toward 0.
            lerper.SetLerp(true, 1, 0, 3, false);

            this.modeSelectButtons = new List<ModeSelectButton>();

            ModeSelectButton placeButton = new ModeSelectButton(PlaceButtonIconRect, Localization.Localization.GetText(1610).ToUpper(), 300);
            modeSelectButtons.Add(placeButton);

            ModeSelectButton editButton = new ModeSelectButton(EditButtonIconRect, Localization.Localization.GetText(2032).ToUpper(), 300);
            modeSelectButtons.Add(editButton);

            // Place mode starts selected, and prevPressedButton must match so the first switch
            // deselects it.
            modeSelectButtons[0].Selected();
            this.prevPressedButton = modeSelectButtons[0];

            editModeButtons = new EditModeButtonsHolder();
            // The holder's constructor sets active to true, so this call really starts its hide
            // lerp and the edit buttons begin hidden.
            editModeButtons.Deactivate();

            counter = new SlotCounter();
        }

        public void SetToSell(int cost)
        {
            editModeButtons.SetToSell(cost);
        }
        public void SetToRemove()
        {
            editModeButtons.SetToRemove();
        }
        public void UpdateItemCounter(int ItemCounter, int MaxSlot)
        {
            counter.UpdateItemSlotCounter(ItemCounter, MaxSlot);
        }

        public void UpdateCustomizationButtonsLerper(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // Example: a Value of 0.25 gives an offset of (128, 0).
            this.lerpOffset = new Vector2(this.lerper.Value * 512f, 0f);

            editModeButtons.UpdateEditModeButtonsHolderLerper(DeltaTime);
        }

        public bool UpdateCustomizationButtons(Player player, float DeltaTime, DesertIslandFishing.Customization.ItemDrop.ItemDropManager itemDropManager, ItemSelector itemSelectorButtons, List<PlaceableItem> itemList)
        {
            ModeSelectButton pressedSelectButton = null;

            bool tapFound = false;

            for (int i = 0; i < modeSelectButtons.Count; i++)
            {
                modeSelectButtons[i].UpdateModeSelectLerper(DeltaTime);
            }

            // Re-evaluated every frame so the edit buttons show only in Edit mode with an item
            // selected; Activate and Deactivate ignore repeated calls, so the lerp isn't restarted
            // each frame.
            if (IslandCustomizationManager.currentMode == CustomizationModes.Edit)
            {
                if (itemDropManager.GetCurrentItem() != null)
                {
                    editModeButtons.Activate();
                }
                else
                {
                    editModeButtons.Deactivate();
                }
            }
            else
            {
                editModeButtons.Deactivate();
            }

            for (int i = 0; i < modeSelectButtons.Count; i++)
            {
                bool changeMode = false;
                // Each button reports a tap through its return value and, through changeMode,
                // whether that tap should switch mode; the loop handles only the first tapped
                // button.
                if (this.modeSelectButtons[i].UpdateModeSelectButton(player, this.lerpOffset, out changeMode))
                {
                    tapFound = true;

                    // A tap that doesn't change mode still counts as handled, but none of the
                    // mode-switch steps run for it.
                    if (changeMode == false) 
                    {
                        break;
                    }

                    if (i == 0)
                    {
                        
                        IslandCustomizationManager.currentMode = CustomizationModes.Place;
                        
                        //Deactivate edit button
                        editModeButtons.Deactivate();
                    }
                    else if (i == 1)
                    {
                        IslandCustomizationManager.currentMode = CustomizationModes.Edit;
                    }

                    // Order matters: the drop manager resets for the new mode and selects item 0
                    // before the current item is read to choose the holder's label.
                    itemDropManager.ModeChanged();
                    itemDropManager.SwitchItemSelected(player, 0);
                    if (itemDropManager.GetCurrentItem() != null)
                    {
                        // An item with no originalData came from the new-item constructor and can
                        // only be removed; a restored item shows the price from GetSellCost
                        // instead.
                        if (itemDropManager.GetCurrentItem().originalData == null)
                        {
                            editModeButtons.SetToRemove();
                        }
                        else
                        {
                            editModeButtons.SetToSell(player.fishdata.GetSellCost(itemDropManager.GetCurrentItem().ItemIndex, player.livestats.hookbaitdata, player, false));
                        }
                    }

                    // Runs after the drop manager has switched, so the item selector sees the new
                    // mode and selection.
                    itemSelectorButtons.SwitchMode(player, itemDropManager);

                    pressedSelectButton = this.modeSelectButtons[i];
                    
                    break;
                }
            }

            // Selection visuals move only when a mode actually changed.
            if (pressedSelectButton != null) 
            {
                if (prevPressedButton != null) { prevPressedButton.Deselected(); }
                pressedSelectButton.Selected();
                this.prevPressedButton = pressedSelectButton;
                tapFound = true;
            }

            // The edit buttons are checked even after a mode tap, and |= merges the results so
            // either source marks the touch as handled.
            tapFound |= editModeButtons.UpdateEditModeButtonsHolder(DeltaTime, player, itemDropManager, lerpOffset);

            return tapFound;
        }

        public void DrawCustomizationButtons()
        {
            for (int i = 0; i < modeSelectButtons.Count; i++)
            {
                this.modeSelectButtons[i].DrawModeSelectButton(lerpOffset);
            }

            editModeButtons.DrawEditModeButtonsHolder(lerpOffset);
            // The counter also follows the Place button's own slide so that it stays attached to
            // that button.
            counter.DrawSlotCounter(lerpOffset + modeSelectButtons[0].LerpOffset);
        }
        public void HideCustomizationButtons()
        {
            if (!this.Hide)
            {
                this.Hide = true;
                // Slides the panel from 0 toward 1, which is 512 units right.
                lerper.SetLerp(false, 0, 1, 3, false);

                // In Edit mode the holder is hidden as well; ShowCustomizationButtons brings it
                // back.
                if (IslandCustomizationManager.currentMode == CustomizationModes.Edit)
                {
                    editModeButtons.Deactivate();
                }
            }
        }
        public bool ShowLerpComplete() 
        {
            // True only when shown and fully slid in; while hidden it is false whatever Value is.
            return !Hide && lerper.Value == 0;
        }
        public void ShowCustomizationButtons(DesertIslandFishing.Customization.ItemDrop.ItemDropManager dropMan, Player player)
        {
            if (this.Hide)
            {
                this.Hide = false;
                lerper.SetLerp(false, 1, 0, 3, false);
                // Edit buttons come back only if the mode is still Edit with an item selected, and
                // their label is chosen the same way as after a mode switch.
                if (IslandCustomizationManager.currentMode == CustomizationModes.Edit)
                {
                    if (dropMan.GetCurrentItem() != null)
                    {
                        editModeButtons.Activate();
                        if (dropMan.GetCurrentItem().originalData == null)
                        {
                            editModeButtons.SetToRemove();
                        }
                        else
                        {
                            editModeButtons.SetToSell(player.fishdata.GetSellCost(dropMan.GetCurrentItem().ItemIndex, player.livestats.hookbaitdata, player, false));
                        }
                    }
                }
            }
        }
        public void SetPositionOnRotate(float buttonYStart)
        {
            // Reset to 40 on every call before scaling, so repeated rotations don't compound the
            // multiplier.
            this.xEdgePosition = 40f;
            
            float yspacing = 50;

            if (!Orientation.IsLandscape)
            {
                xEdgePosition *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
            else 
            {
                this.xEdgePosition *= FlagSettings.ScaleFactorForSteam;
            }

            for (int i = 0; i < this.modeSelectButtons.Count; i++)
            {
                // Buttons are stacked 50 apart, starting 50 below buttonYStart; for example, a
                // buttonYStart of 100 puts Place at y 150 and Edit at y 200.
                modeSelectButtons[i].SetPositionsOnRotate(xEdgePosition, (buttonYStart + (yspacing * i)) + 50);
            }

            // Uses the last button's resulting location, so the holder follows any adjustment the
            // button makes to its own position.
            float editButtonYStart = this.modeSelectButtons[this.modeSelectButtons.Count - 1].vLocation.Y + yspacing;

            editModeButtons.SetPositionsOnRotate(editButtonYStart);



            counter.SetPositionsOnRotate();
            // Counter is anchored to the Place button, moved 20 right, then raised by 10 (scaled
            // in landscape).
            counter.vLocation = modeSelectButtons[0].vLocation;
            counter.vLocation.X += 20;
            float YOffset = -10f;

            if (Orientation.IsLandscape)
            {
                YOffset *= Sengine.ScreenRatioUpwardsMultiplier.Y * FlagSettings.ScaleFactorForSteam;
            }
            counter.vLocation.Y += YOffset;
        }
    }

    class EditModeButtonsHolder 
    {
        /// <summary>
        /// A single button whose label switches between a sell price and remove, depending on the
        /// selected item.
        /// </summary>
        ProductPage.AmazBuyButton sellOrRemoveButton;
        ProductPage.AmazBuyButton resetButton;

        public LerpHandler_Float lerper;
        /// <summary>
        /// Visibility last requested; Activate and Deactivate start a lerp only when this changes.
        /// </summary>
        bool active;
        Vector2 lerpOffset;

        Vector2 sellButtonPosition;
        /// <summary>
        /// Stored so that SetToSell and SetToRemove can place the sell-or-remove button at the same
        /// spot again after changing its label.
        /// </summary>
        Vector2 resetButtonPosition;

        public EditModeButtonsHolder()
        {
            sellOrRemoveButton = new ProductPage.AmazBuyButton(false);
            sellOrRemoveButton.SetToRemove();

            resetButton = new ProductPage.AmazBuyButton(false);
            resetButton.SetToReset();

            active = true;
            lerper = new LerpHandler_Float();
        }
        public void SetToSell(int cost) 
        {
            sellOrRemoveButton.SetToSellForIslandCust(cost);
            sellOrRemoveButton.SetPositionsOnRotate(sellButtonPosition, false);
        }
        public void SetToRemove()
        {
            sellOrRemoveButton.SetToRemove();
            sellOrRemoveButton.SetPositionsOnRotate(sellButtonPosition, false);
        }

        public void Activate()
        {
            if (!active)
            {
                active = true;
                // Slides from 1 back to the resting 0.
                lerper.SetLerp(false, 1, 0, 3, false);
            }
        }
        public void Deactivate()
        {
            if (active)
            {
                active = false;
                // Slides out toward 1, a 512-unit shift along X.
                lerper.SetLerp(false, 0, 1, 3, false);
            }
        }

        public void UpdateEditModeButtonsHolderLerper(float DeltaTime) 
        {
            lerper.UpdateLerpHandler(DeltaTime);
            this.lerpOffset = new Vector2(this.lerper.Value * 512f, 0f);
        }
        public bool ShowLerpComplete()
        {
            return active && lerper.Value == 0;
        }

        public bool UpdateEditModeButtonsHolder(float DeltaTime, Player player, DesertIslandFishing.Customization.ItemDrop.ItemDropManager itemDropManager, Vector2 Offset)
        {
            bool foundTap = false;

            // Input is examined only when the last release tap or the current touch has a positive
            // X.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.player.touchinput.TouchLocation.X > 0)
            {

                // If CheckForTaps reports a tap on either button, the touch is claimed and no
                // action runs; remove and reset run only from UpdateAmazBuyButton in the else
                // branch.
                if (sellOrRemoveButton.CheckForTaps(player, lerpOffset, false) || resetButton.CheckForTaps(player, lerpOffset, false))
                {
                    foundTap = true;
                }
                else {
                    if (sellOrRemoveButton.UpdateAmazBuyButton(player, lerpOffset, DeltaTime, false))
                    {
                        // Sell-or-remove takes the selected item off the island through the drop
                        // manager.
                        itemDropManager.RemoveSelectedItem(player);

                        foundTap = true;
                    }
                    else if (resetButton.UpdateAmazBuyButton(player, lerpOffset, DeltaTime, false))
                    {
                        // Reset clears the whole current session through the drop manager.
                        itemDropManager.ClearCurrentSession(player);

                        foundTap = true;
                    }

                    //Update sell button
                    if (itemDropManager.GetCurrentItem() != null)
                    {
                        // Runs after any action, so the label reflects whichever item is current
                        // afterwards.
                        if (itemDropManager.GetCurrentItem().originalData == null)
                        {
                            SetToRemove();
                        }
                        else
                        {
                            SetToSell(player.fishdata.GetSellCost(itemDropManager.GetCurrentItem().ItemIndex, player.livestats.hookbaitdata, player, false));
                        }
                    }
                }
            }

            return foundTap;
        }
        public void DrawEditModeButtonsHolder(Vector2 Offset)
        {
            // Adds the caller's offset to the holder's own slide; for example, a panel offset of
            // 128 plus a holder offset of 512 draws at 640.
            sellOrRemoveButton.DrawAmazBuyButton(Offset + this.lerpOffset);
            resetButton.DrawAmazBuyButton(Offset + this.lerpOffset);
        }
        public void SetPositionsOnRotate(float YStart) 
        {
            float Yspace = 100;
            float XspacingFromRight = 200;

            if (Orientation.IsLandscape)
            {
                Yspace *= FlagSettings.ScaleFactorForSteam;
                XspacingFromRight *= FlagSettings.ScaleFactorForSteam;
            }
            else 
            {
                Yspace *= Sengine.ScreenRationReductionMultiplier.Y;
                XspacingFromRight *= Sengine.ScreenRationReductionMultiplier.X;
            }

            // With a scale of 1, the sell button sits 200 left of the reference width at YStart,
            // and the reset button sits 100 below it.
            sellButtonPosition = new Vector2(SEngine.Sengine.ReferenceScreenRes.X - XspacingFromRight, YStart);
            sellOrRemoveButton.SetPositionsOnRotate(sellButtonPosition, false);

            this.resetButtonPosition = this.sellButtonPosition;
            this.resetButtonPosition.Y += Yspace;
            resetButton.SetPositionsOnRotate(this.resetButtonPosition, false);
        }
    }
}
