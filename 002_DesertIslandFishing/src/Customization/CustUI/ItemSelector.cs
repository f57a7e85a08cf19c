/*
 * Runs the island customization item picker: a portrait (frame, fish icon and held count) between
 * left and right arrows, sliding in from the left of the screen. In Place mode the arrows cycle,
 * with wraparound, through fish indices that can be placed and that the player holds. In Edit mode
 * cycling goes to the ItemDropManager, and the edit buttons switch between remove and sell for the
 * chosen item. The chosen index lives in player.livestats.ProductArrayIndexToPlace, and every
 * change rebuilds the portrait for it. A lerper value between -1 and 0, times the static
 * xEdgePosition, gives the slide offset, and input is ignored until the picker is fully in. The
 * same file holds the touch cursor, which pulses red when placing over a full slot, and the small
 * sprites the picker is built from.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using System.Linq;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.Customization;
using DesertIslandFishing.Customization.CustUI;
using DesertIslandFishing.Customization.ItemDrop;


namespace DesertIslandFishing.Customization.CustUI
{
    class ItemSelector
    {
        /// <summary>
        /// Static, so it is shared by every selector. SetPositionOnRotate overwrites the 256 with
        /// 600, so a lerp value of -1 puts the selector 600 pixels to the left.
        /// </summary>
        internal static float xEdgePosition = 256f;

        ItemSelectorPortrait itemPortrait;
        Vector2 lerpOffset;
        ItemSelectorArrow rightArrow;
        ItemSelectorArrow leftArrow;
        Vector2 rightArrowOffset;
        Vector2 leftArrowOffset;
        LerpHandler_Float lerper;
        private bool Hide;
        Vector2 vLocation;

        public ItemSelector(Player player)
        {
            // Opened from the palm pilot, the picker starts on the first held, placeable fish,
            // scanning from index 0 inclusive. If there is none, index 0 is kept only so a
            // portrait can be built, and the selector starts hidden.
            bool forcingHide = false;

            if (GameFlags.IslandCustomizationFromPalmPilot)
            {
                player.livestats.ProductArrayIndexToPlace = GetNextAvailableItemIndexFromInventory(player, true, 0, true);
                if (player.livestats.ProductArrayIndexToPlace < 0)
                {
                    player.livestats.ProductArrayIndexToPlace = 0;
                    forcingHide = true;
                }
            }

            itemPortrait = new ItemSelectorPortrait(player, player.livestats.ProductArrayIndexToPlace);

            leftArrow = new ItemSelectorArrow(true);
            rightArrow = new ItemSelectorArrow(false);
            // Holds the selector off to the left until the first UpdateItemSelectorLerper call
            // replaces it.
            lerpOffset = new Vector2(-500, 0);
            lerper = new LerpHandler_Float();
            // Starts the slide from -1 toward 0.
            lerper.SetLerp(true, -1, 0, 3, false);

            if (forcingHide)
            {
                this.HideItemSelector();
            }
        }

        /// <summary>
        /// Returns the index of a fish that can be placed and is held, or -1 if none is. Forward
        /// scanning starts after startingIndex (at it when forInitialize is set), then wraps to 0.
        /// Backward scanning starts just before startingIndex, then wraps from the last index down
        /// to startingIndex inclusive. So if only the current fish qualifies, both directions
        /// return it. Example with five fish, start 2, only index 0 eligible: forward checks 3 and
        /// 4, then wraps to 0 and returns 0.
        /// </summary>
        public int GetNextAvailableItemIndexFromInventory(Player player, bool scanNext, int startingIndex, bool forInitialize = false)
        {
            int newIndex = -1;

            if (scanNext)
            {
                bool foundANew = false;
                int increment = 1;

                if (forInitialize)
                {
                    increment = 0;
                }

                for (int i = startingIndex + increment; i < player.fishdata.fish.Length; i++)
                {
                    // An index qualifies when its fish CanBePlaced and its collection entry
                    // reports more than zero held.
                    if (player.fishdata.fish[i].CanBePlaced && player.collection.collectionentries[i].GetCurrentTotalHeld(true) > 0)
                    {
                        newIndex = i;
                        foundANew = true;
                        break;
                    }

                }

                if (!foundANew)
                {
                    for (int i = 0; i < startingIndex + increment; i++) //go back to beginning
                    {
                        if (player.fishdata.fish[i].CanBePlaced && player.collection.collectionentries[i].GetCurrentTotalHeld(true) > 0)
                        {
                            newIndex = i;
                            break;
                        }

                    }
                }
            }
            else //scanning previous
            {
                bool foundPrevious = false;

                for (int i = startingIndex - 1; i >= 0; i--)
                {
                    if (player.fishdata.fish[i].CanBePlaced && player.collection.collectionentries[i].GetCurrentTotalHeld(true) > 0)
                    {
                        foundPrevious = true;
                        newIndex = i;
                        break;
                    }
                }

                if (!foundPrevious)
                {
                    for (int i = player.fishdata.fish.Length - 1; i >= startingIndex; i--)
                    {
                        if (player.fishdata.fish[i].CanBePlaced && player.collection.collectionentries[i].GetCurrentTotalHeld(true) > 0)
                        {
                            newIndex = i;
                            break;
                        }
                    }
                }
            }

            return newIndex;
        }

        /// <summary>
        /// In Place mode a result of -1 means nothing is placeable: the index resets to 0 and the
        /// slide-out from 0 to -1 starts. In Edit mode the drop manager steps forward one item. The
        /// edit buttons offer removal when that item has no originalData, and otherwise a sale at
        /// the fish's sell cost.
        /// </summary>
        public void SwitchNext(Player player, ItemDropManager dropManager, EditModeButtonsHolder editButtons)
        {
            if (IslandCustomizationManager.currentMode == CustomizationModes.Place)
            {
                int newIndex = this.GetNextAvailableItemIndexFromInventory(player, true, player.livestats.ProductArrayIndexToPlace);
                if (newIndex < 0)
                {
                    player.livestats.ProductArrayIndexToPlace = 0;
                    newIndex = 0;
                    lerper.SetLerp(false, 0, -1, 3, false);
                }

                this.SetNewProductItemToPlace(player, newIndex);
            }
            else //we are in edit mode
            {
                dropManager.SwitchItemSelected(player, 1);
                if (dropManager.GetCurrentItem() != null)
                {
                    this.SetNewProductItemToPlace(player, dropManager.GetCurrentItem().ItemIndex);

                    if (dropManager.GetCurrentItem().originalData == null)
                    {
                        editButtons.SetToRemove();
                    }
                    else
                    {
                        editButtons.SetToSell(player.fishdata.GetSellCost(dropManager.GetCurrentItem().ItemIndex, player.livestats.hookbaitdata, player, false));
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors SwitchNext with a backward scan and a step of -1 through the drop manager.
        /// </summary>
        public void SwitchPrevious(Player player, ItemDropManager dropManager, EditModeButtonsHolder editButtons)
        {
            if (IslandCustomizationManager.currentMode == CustomizationModes.Place)
            {
                int newIndex = this.GetNextAvailableItemIndexFromInventory(player, false, player.livestats.ProductArrayIndexToPlace);
                if (newIndex < 0)
                {
                    player.livestats.ProductArrayIndexToPlace = 0;
                    newIndex = 0;
                    lerper.SetLerp(false, 0, -1, 3, false);
                }

                this.SetNewProductItemToPlace(player, newIndex);
            }
            else //we are in edit mode
            {
                dropManager.SwitchItemSelected(player, -1);
                if (dropManager.GetCurrentItem() != null)
                {
                    this.SetNewProductItemToPlace(player, dropManager.GetCurrentItem().ItemIndex);

                    if (dropManager.GetCurrentItem().originalData == null)
                    {
                        editButtons.SetToRemove();
                    }
                    else
                    {
                        editButtons.SetToSell(player.fishdata.GetSellCost(dropManager.GetCurrentItem().ItemIndex, player.livestats.hookbaitdata, player, false));
                    }
                }
            }
        }

        /// <summary>
        /// The portrait bakes the index into its icon rectangle and held count, so it is rebuilt
        /// rather than updated.
        /// </summary>
        void SetNewProductItemToPlace(Player player, int index)
        {
            player.livestats.ProductArrayIndexToPlace = index;
            itemPortrait = new ItemSelectorPortrait(player, player.livestats.ProductArrayIndexToPlace);
            itemPortrait.SetPositionsOnRotate();
        }

        public bool CheckIfShouldDraw(Player player, ItemDropManager dropManager)
        {
            if (IslandCustomizationManager.currentMode == CustomizationModes.Place)
            {
                // Despite its name, numPlacableItems holds an index or -1. Because forInitialize
                // is set, the current choice is kept if it still qualifies.
                int numPlacableItems = this.GetNextAvailableItemIndexFromInventory(player, true, player.livestats.ProductArrayIndexToPlace, true); //check for any items
                if (numPlacableItems >= 0)
                {
                    this.SetNewProductItemToPlace(player, numPlacableItems);
                    this.ShowItemSelector();
                    return true;
                }
                else
                {
                    this.HideItemSelector();
                    return false;
                }
            }
            else //edit mode
            {
                // Edit mode shows the selector only when the drop manager has a non-empty list,
                // and then takes its current item.
                if (dropManager.GetListOfPlacableItems() != null && dropManager.GetListOfPlacableItems().Count > 0)
                {
                    this.SetNewProductItemToPlace(player, dropManager.GetCurrentItem().ItemIndex);
                    this.ShowItemSelector();
                    return true;
                }
                else
                {
                    this.HideItemSelector();
                    return false;
                }
            }
        }

        public void UpdateItemSelectorLerper(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // For example, a lerp value of -0.5 with xEdgePosition 600 gives an offset of (-300,
            // 0).
            this.lerpOffset = new Vector2(lerper.Value * xEdgePosition, 0);
        }

        /// <summary>
        /// Returns true when the picker used the input: a touch on the portrait, or a hover or
        /// release on an arrow. Only the first of these, in that order, is handled per call.
        /// </summary>
        public bool UpdateItemSelector(Player player, float DeltaTime, Vector2 Offset, ItemDropManager dropManager, EditModeButtonsHolder editButtons)
        {
            //Update Portrait
            itemPortrait.UpdateItemSelectorPortrait(player);

            // While visible, input is ignored until the slide-in reaches 0, so taps during the
            // animation do nothing. While hidden, input is ignored as well.
            if (Hide || lerper.Value != 0)
                return false;

            //check if tapped item box
            if (itemPortrait.CheckForTaps(player, Offset + lerpOffset + vLocation))
            {
                return true;
            }

            //Check if tapped left arrow
            bool JustReleased = false;
            // JustReleased is set only by a release tap on the arrow. A held touch over it counts
            // as hover and is reported as used input, but does not switch.
            if (leftArrow.UpdateItemSelectorArrow(player, leftArrowOffset + Offset + vLocation, out JustReleased)) //check if we are hovering or tapping
            {
                if (JustReleased)
                {
                    this.SwitchPrevious(player, dropManager, editButtons);
                }
                return true; //mouse over, returned true
            }

            //Check if tapped right arrow
            if (rightArrow.UpdateItemSelectorArrow(player, rightArrowOffset + Offset + vLocation, out JustReleased)) //check if we are hovering or tapping
            {
                if (JustReleased)
                {
                    this.SwitchNext(player, dropManager, editButtons);
                }
                return true; //mouse over, returned true
            }

            return false;
        }

        public void DrawItemSelector(Vector2 Offset)
        {
            // The portrait and both arrows share the slide and location offsets; the arrows add
            // their own offsets from SetPositionOnRotate.
            itemPortrait.DrawItemSelectorPortrait(Offset + lerpOffset + vLocation);
            leftArrow.DrawItemSelectorArrow(leftArrowOffset + Offset + lerpOffset + vLocation);
            rightArrow.DrawItemSelectorArrow(rightArrowOffset + Offset + lerpOffset + vLocation);
        }

        public void HideItemSelector()
        {
            // The Hide guard stops repeated calls from restarting a slide that is already running.
            if (!Hide)
            {
                Hide = true;
                lerper.SetLerp(false, 0, -1, 3, false);
            }
        }

        public void ShowItemSelector()
        {
            if (Hide)
            {
                Hide = false;
                lerper.SetLerp(false, -1, 0, 3, false);
            }
        }

        public bool LerpComplete()
        {
            // True once the lerp value sits exactly at the target for the current state: 0 when
            // shown, -1 when hidden.
            return ((!Hide && lerper.Value == 0) || (Hide && lerper.Value == -1));
        }

        public void SwitchMode(Player player, ItemDropManager dropManager)
        {
            // Forces a slide from 0 to -1 even if the selector is already hidden, since
            // HideItemSelector below does nothing in that case.
            lerper.SetLerp(false, 0, -1, 3, false);

            if (IslandCustomizationManager.currentMode == CustomizationModes.Edit)
            {
                // Entering Edit mode preselects the first item in the drop manager's list.
                if (dropManager.GetListOfPlacableItems().Count > 0)
                {
                    SetNewProductItemToPlace(player, dropManager.GetListOfPlacableItems()[0].ItemIndex);
                }
            }

            HideItemSelector();
        }

        public void SetPositionOnRotate(Player player, float YStartOffset)
        {
            itemPortrait.SetPositionsOnRotate();
            leftArrow.SetPositionOnRotate();
            rightArrow.SetPositionOnRotate();

            // The arrows sit half a frame width plus 16 on each side of the portrait's centre (31
            // in portrait orientation), level with its vertical centre. With a frame scale of 3
            // the frame is 165 wide, so the buffer is 98.5 (113.5 in portrait).
            float buffer = (itemPortrait.GetSizeOfFrame().X / 2f) + 16f;
            float ypos = itemPortrait.GetSizeOfFrame().Y / 2f;
            // The selector's left edge is 50 past the device frame's left space, cut to three
            // quarters in landscape.
            float newLeftOffset = MobileDeviceFrame.LeftSpace + 50;

            if (Orientation.IsLandscape)
            {
                newLeftOffset *= 0.75f;

            }
            else
            {
                buffer += 15;
                // In portrait orientation the caller's vertical start is scaled by the screen
                // ratio reduction before the fixed 50 is added.
                YStartOffset *= Sengine.ScreenRationReductionMultiplier.Y;
            }

            xEdgePosition = 600f;

            this.leftArrowOffset = new Vector2(itemPortrait.vLocation.X - buffer, ypos);
            this.rightArrowOffset = new Vector2(itemPortrait.vLocation.X + buffer, ypos);

            this.vLocation = new Vector2(newLeftOffset, YStartOffset + 50);
        }
    }

    /// <summary>
    /// A cursor sprite that follows the first touch point and, in Place mode, pulses red while the
    /// touched slot is full. Its colour comes from colourLerp, which rests at 1.
    /// </summary>
    class CustomizationIslandCursor : GameObject
    {
        private bool IsActive;
        private bool Flashing;
        private LerpHandler_Float colourLerp;
        private int FlashCounter;

        public CustomizationIslandCursor()
        {
            this.DrawRect = new Rectangle(0, 16, 15, 25);
            // The origin is 5 pixels in from the sprite's left edge at its top, so the sprite
            // hangs below the touch point.
            this.DrawOrigin = new Vector2(5, 0);

            colourLerp = new LerpHandler_Float();
            colourLerp.Value = 1;

        }

        public void UpdateCursor(float DeltaTime, Player player, bool isItemSlotFull)
        {
            // A positive X on the first multi-touch slot counts as a touch. With no touch the
            // cursor deactivates, but Deactivate keeps it visible while a flash is running.
            if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
            {
                this.vLocation = player.player.touchinput.MultiTouchTouchLocations[0];
                this.Activate();

                if (IslandCustomizationManager.currentMode == CustomizationModes.Place)
                {
                    if (isItemSlotFull)
                    {
                        FlashRed();
                    }
                }
            }
            else
            {
                this.Deactivate();
            }

            colourLerp.UpdateLerpHandler(DeltaTime);

            // Each time the value reaches 0 the counter rises and the lerp heads back to 1; at 1
            // it heads to 0 again. After the third dip, FlashCounter is 3 and flashing stops while
            // the value climbs back to 1, giving three red pulses.
            if (IsActive && Flashing)
            {
                if (FlashCounter < 3)
                {
                    if (colourLerp.Value <= 0)
                    {
                        FlashCounter++;
                        colourLerp.SetLerp(false, 0, 1, 3, false);
                    }
                    else if (colourLerp.Value >= 1)
                    {
                        colourLerp.SetLerp(false, 1, 0, 3, false);
                    }
                }
                else
                {
                    Flashing = false;
                }
            }

            // The first colour argument stays at 1 and the other two follow the lerp value, so the
            // cursor moves from untinted at 1 to a single-channel tint at 0.
            this.SetAllColours(1f, colourLerp.Value, colourLerp.Value);
        }

        public void FlashRed()
        {
            // UpdateCursor calls this every frame over a full slot. The guard lets a running cycle
            // finish, and a new cycle starts the frame after one ends if the slot is still full.
            if (!Flashing)
            {
                Flashing = true;
                FlashCounter = 0;
                colourLerp.SetLerp(true, 1, 0, 3, false);
            }
        }

        public void Activate()
        {
            this.IsActive = true;
        }

        public void Deactivate(bool forceDeactivate = false)
        {
            // forceDeactivate cancels a running flash so the cursor can hide at once.
            if (forceDeactivate)
            {
                Flashing = false;
            }

            if (!Flashing)
            {
                this.IsActive = false;
            }
        }

        public void DrawCursor()
        {
            if (this.IsActive)
            {
                this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
            }
        }

        public void SetPositionOnRotate()
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(3f);
        }


    }

    /// <summary>
    /// Draws a region of a given texture, centred, at its scaled size.
    /// </summary>
    class ItemIcon : GameObject
    {
        private Texture2D Tex;

        public ItemIcon(Rectangle drawRect, Texture2D texture)
        {
            this.DrawRect = drawRect;
            this.Tex = texture;
            this.SetDrawOriginToCentre();
        }

        public void DrawItemIcon(Vector2 Offset)
        {
            this.Draw(AssetContainer.pointspritebatch, Tex, Offset, scale, fAlpha);
        }

        public void SetPositionOnRotate()
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(3f);

            if (Orientation.IsLandscape)
            {
                this.scale *= FlagSettings.ScaleFactorForSteam;
            }
        }


    }

    /// <summary>
    /// Groups the frame, held-count badge and fish icon so that all three are drawn at one shared
    /// location.
    /// </summary>
    class ItemSelectorPortrait
    {
        ItemIcon icon;
        ItemSelectorFrame frame;
        ItemSelectorStatus status;
        int ItemIndex;

        public Vector2 vLocation;

        /// <summary>
        /// itemIndex must be a valid fish index, since it indexes the fish array directly.
        /// </summary>
        public ItemSelectorPortrait(Player player, int itemIndex)
        {
            this.ItemIndex = itemIndex;
            icon = new ItemIcon(player.fishdata.fish[itemIndex].IconRect, AssetContainer.FishTexture);
            frame = new ItemSelectorFrame();
            status = new ItemSelectorStatus(player, itemIndex);

            SetPositionsOnRotate();
        }

        public void UpdateItemSelectorPortrait(Player player)
        {
            status.UpdateItemSelectorStatus(player);
        }

        public void DrawItemSelectorPortrait(Vector2 Offset)
        {
            frame.DrawItemSelectorFrame(Offset + vLocation);
            status.DrawItemSelectorStatus(Offset + vLocation);

            icon.DrawItemIcon(Offset + vLocation);

        }

        public bool CheckForTaps(Player player, Vector2 Offset)
        {
            return frame.CheckForTaps(player, Offset + vLocation);
        }

        public Vector2 GetSizeOfFrame()
        {
            return frame.GetScale();
        }

        public void SetPositionsOnRotate()
        {
            frame.SetPositionOnRotate();
            icon.SetPositionOnRotate();
            status.SetPositionOnRotate();

            // The portrait's centre is put half of the frame width plus 20 (20 is scaled in
            // landscape) to the right and half the frame height down. For a 165 by 159 frame in
            // portrait orientation that gives (92.5, 79.5).
            float TotalWidth = frame.GetScale().X;

            if (Orientation.IsLandscape)
            {
                TotalWidth += 20 * FlagSettings.ScaleFactorForSteam;
            }
            else
            {
                TotalWidth += 20;
            }

            vLocation.X = 0;
            vLocation.X += 0.5f * TotalWidth;
            vLocation.Y = frame.GetScale().Y * 0.5f;
        }






    }

    /// <summary>
    /// A small arrow sprite, flipped 180 degrees for the left side, that tracks hover and release
    /// taps.
    /// </summary>
    class ItemSelectorArrow : GameObject
    {
        private bool MouseOver;

        public ItemSelectorArrow (bool isLeft = false)
	    {
            this.DrawRect = new Rectangle(379, 129, 8, 13);

            if (isLeft)
            {
                this.Rotation = MathStuff.GetDegreesToRadians(180);
            }

            this.MouseOver = false;

            this.SetDrawOriginToCentre();
            this.SetPositionOnRotate();
	    }

        public bool UpdateItemSelectorArrow(Player player, Vector2 Offset, out bool JustReleased)
        {
            // MouseOver is cleared first, so with neither a touch nor a release the arrow reports
            // no hover.
            this.MouseOver = false;
            JustReleased = false;

            if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
            {
                if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, (float)this.DrawRect.Width, (float)this.DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]))
                {
                    MouseOver = true;
                }
                else
                {
                    MouseOver = false;
                }
            }
            else if (player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, (float)this.DrawRect.Width, (float)this.DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]))
                {
                    MouseOver = true;
                    JustReleased = true;
                }
                else
                {
                    MouseOver = false;
                }
            }

            return MouseOver;
        }

        public void DrawItemSelectorArrow(Vector2 Offset)
        {
            float scaleMulti = 1;

            if (MouseOver)
            {
                // A hovered arrow draws 20 percent larger than its base scale.
                scaleMulti = 1.2f;
            }

            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, scale * scaleMulti, fAlpha);
        }

        public void SetPositionOnRotate()
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(5f);

            if (Orientation.IsLandscape)
            {
                this.scale *= FlagSettings.ScaleFactorForSteam;
            }
        }
    }

    class ItemSelectorFrame : GameObject
    {
        public ItemSelectorFrame()
        {
            this.DrawRect = new Rectangle(143, 175, 55, 53);            

            this.SetDrawOriginToCentre();
        }

        public void DrawItemSelectorFrame(Vector2 Offset)
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet, Offset);            
        }

        /// <summary>
        /// Tests the current touch, not a release, against the scaled frame.
        /// </summary>
        public bool CheckForTaps(Player player, Vector2 Offset)
        {
            if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, (float)this.DrawRect.Width, (float)this.DrawRect.Height, player.player.touchinput.TouchLocation))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Despite its name, returns the frame's scaled size in pixels.
        /// </summary>
        public Vector2 GetScale()
        {
            return new Vector2(this.DrawRect.Width, this.DrawRect.Height) * scale;
        }

        public void SetPositionOnRotate()
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(3f);

            if (Orientation.IsLandscape)
            {
                this.scale *= FlagSettings.ScaleFactorForSteam;
            }
        }
    }

    /// <summary>
    /// A badge showing how many of one fish the inventory holds. The count is read on construction
    /// and refreshed on each update.
    /// </summary>
    class ItemSelectorStatus : GameObject
    {
        int count;
        Vector2 TextOffset;
        float TextScale;
        int ItemIndex;

        public ItemSelectorStatus(Player player, int index)
        {
            this.DrawRect = new Rectangle(461, 105, 24, 24);
            this.ItemIndex = index;

            count = player.inventory.GetHeldCountFromTypeAndIndex(
                    DesertIslandFishing.TackleBox.RowContainer.ProductType.Fish, index, player, true);
        }

        public void UpdateItemSelectorStatus(Player player)
        {
            count = player.inventory.GetHeldCountFromTypeAndIndex(
                    DesertIslandFishing.TackleBox.RowContainer.ProductType.Fish, ItemIndex, player, true);
        }

        public void DrawItemSelectorStatus(Vector2 Offset)
        {
            
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            TextFunctions.DrawTextWithDropShadow(count.ToString(), TextScale, vLocation + Offset + TextOffset, this.GetColour(), fAlpha, AssetContainer.OutlineFont, AssetContainer.pointspritebatch);

        }

        public void SetPositionOnRotate()
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(2f);

            if (Orientation.IsLandscape)
            {
                this.scale *= FlagSettings.ScaleFactorForSteam;
            }

            this.DrawOrigin = new Vector2(41, 41);
            // The text offset scales with the badge. In landscape its Y is stretched by the upward
            // screen ratio.
            this.TextOffset = new Vector2(39f, 40f) * -this.scale;
            if (Orientation.IsLandscape)
            {
                this.TextOffset.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                this.TextOffset.Y = -60; //magic number to compensate from rest of numbering
            }

            // The count text has its own scale, from a base of 1, apart from the badge.
            this.TextScale = OrientationMath.GetScaleToMatchRotation(1f);

            if (Orientation.IsLandscape)
            {
                this.TextScale *= FlagSettings.ScaleFactorForSteam;
            }
        }



        
    }



}
