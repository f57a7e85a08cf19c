/*
 * Builds and drives the UI layer of the island customization screen: heading, item counter
 * buttons, item selector, done button, slot-full message, confirm window, placement cursor and
 * device frame. Each frame, UpdateCustomizationUIManager advances every lerper and then offers the
 * touch to the widgets in a fixed priority order. It returns true at the first widget that
 * consumes the touch and sets IsPressingOnUI, so the cursor ignores that touch until the finger
 * lifts. The done button and slot-full message slide horizontally by a lerped offset of up to 512
 * pixels. SetPositionsOnRotate places the widgets relative to the heading and the right screen
 * edge.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;
using SEngine.Objects;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.TackleBox.ProductPage;

namespace DesertIslandFishing.Customization.CustUI
{
	class CustomizationUIManager
	{
		BaseDevicePageHandler deviceFrame;

		PlacementHeading placementheading;

		public CustomizationButtons customizationButtons;

		ItemSelector itemButton;

		ConfirmWindowManager confirmWindow;

		CustomizationIslandCursor cursor;

		bool IsConfirmWindowActive;

		AmazBuyButton doneButton;

		LerpHandler_Float doneLerper;

		Vector2 doneOffset;

		bool HideOtherUI;

		AmazBuyButton slotFullMsg;

		LerpHandler_Float slotFullLerper;

		Vector2 slotFullOffset;

		public CustomizationUIManager(Player player)
		{
			deviceFrame = new BaseDevicePageHandler(false);
			// Set when the screen is built; nothing in this class clears it again.
			GameFlags.BlockExitFromDevice = true;



			placementheading = new PlacementHeading(Localization.GetText(1533), Localization.GetText(2031));
			customizationButtons = new CustomizationButtons();

			itemButton = new ItemSelector(player);

			confirmWindow = new ConfirmWindowManager();

			cursor = new CustomizationIslandCursor();

			doneButton = new AmazBuyButton(false);
			doneButton.SetToDone();

			slotFullMsg = new AmazBuyButton(false);
			slotFullMsg.SetToSlotFull();

			doneLerper = new LerpHandler_Float();
			// The done button's X offset is Value * 512, so lerping from 1 to 0 slides it in from
			// 512 px right to its resting place.
			doneLerper.SetLerp(true, 1, 0, 3);

			slotFullLerper = new LerpHandler_Float();


			HideOtherUI = false;
		}

		/// <param name="IsPressingOnUI">Reset if we lift finger off screen. Updated if we interact with anything.</param>
		public bool UpdateCustomizationUIManager(float DeltaTime, Player player, Customization.ItemDrop.ItemDropManager dropManager, List<PlaceableItem> itemList, out bool exit, out bool save, int NumItemsPlaced, int MaxSlots, bool blockUIInteraction, ref bool IsPressingOnUI)
		{
			placementheading.UpdatePlacementHeading(DeltaTime);

			exit = false;
			save = false;

			bool DontUpdateInput = false;

			deviceFrame.UpdateBaseDevicePageHandler(DeltaTime, player, out DontUpdateInput);


			//done stuff
			doneLerper.UpdateLerpHandler(DeltaTime);
			// Example: a lerp value of 0.25 shifts the done button 128 px right of its set
			// position; the slot-full message below uses the same formula.
			doneOffset = new Vector2(doneLerper.Value * 512, 0);

			slotFullLerper.UpdateLerpHandler(DeltaTime);
			slotFullOffset = new Vector2(slotFullLerper.Value * 512, 0);

			customizationButtons.UpdateItemCounter(NumItemsPlaced, MaxSlots);
			customizationButtons.UpdateCustomizationButtonsLerper(DeltaTime);

			itemButton.UpdateItemSelectorLerper(DeltaTime);

			confirmWindow.UpdateConfirmWindowLerper(DeltaTime);

			

			// Widget input is only considered once the counter buttons have finished sliding in
			// and the caller is not blocking interaction; the confirm window further down is
			// updated either way.
			if (!blockUIInteraction && customizationButtons.ShowLerpComplete())
			{
				// A tap landing on the done button is swallowed here before the button's own
				// update can treat it as a press.
				if (doneButton.CheckForTaps(player, doneOffset, false))
				{
					IsPressingOnUI = true;
					return true;
				}
				// Pressing done opens the confirm window and flags the manager as exiting, which
				// also stops cursor updates below.
				if (doneButton.UpdateAmazBuyButton(player, doneOffset, DeltaTime, false))
				{
					ActivateConfirmWindow();

					IslandCustomizationManager.IsExiting = true;
					IsPressingOnUI = true;
					return true;
				}


				if (customizationButtons.UpdateCustomizationButtons(player, DeltaTime, dropManager, itemButton, itemList))
				{
					IsPressingOnUI = true;
					return true;
				}






				if (itemButton.UpdateItemSelector(player, DeltaTime, Vector2.Zero, dropManager, customizationButtons.editModeButtons))
				{
					IsPressingOnUI = true;
					return true;
				}


				//avoiding bug where u can tap the new item into the world
				if (slotFullMsg.CheckForTaps(player, slotFullOffset, false))
				{
					IsPressingOnUI = true;
					return true;
				}
				// The same message is tested again with the last argument set to true; either
				// result swallows the touch.
				if (slotFullMsg.CheckForTaps(player, slotFullOffset, true))
				{
					IsPressingOnUI = true;
					return true;
				}

			}

			//	confirm window
			if (confirmWindow.UpdateConfirmWindow(player, DeltaTime, ref exit, ref save, ref IsConfirmWindowActive))
			{
				if (!IsConfirmWindowActive)
				{
					confirmWindow.DeactivateConfirmWindow();

					itemButton.CheckIfShouldDraw(player, dropManager);

					IslandCustomizationManager.IsExiting = false;
				}
				else
				{
					confirmWindow.ActivateConfirmWindow();

					IslandCustomizationManager.IsExiting = true;
				}

				return true;
			}

			//reset input
			if (player.player.touchinput.MultiTouchTouchLocations[0].X < 0)
			{
				IsPressingOnUI = false;
			}

			if (!IslandCustomizationManager.IsExiting && !IsPressingOnUI)
			{
				// The last argument tells the cursor that every slot is used, e.g. 12 placed with
				// MaxSlots 12 gives true.
				cursor.UpdateCursor(DeltaTime, player, NumItemsPlaced >= MaxSlots);
			}



			// False means no UI element took the input this frame.
			return false;
		}

		/// <summary>
		/// Guarded by HideOtherUI, so repeated calls do nothing until ShowCustomizationUI runs.
		/// </summary>
		public void HideCustomizationUI()
		{
			if (!HideOtherUI)
			{
				HideOtherUI = true;
				customizationButtons.HideCustomizationButtons();
				itemButton.HideItemSelector();
				// Lerping to 1 moves both the done button and the slot-full message 512 px right,
				// out of view.
				doneLerper.SetLerp(false, 0f, 1f, 3);
				slotFullLerper.SetLerp(false, 0f, 1f, 3);
			}
		}

		public void HideCursor(bool forceHideCursor)
		{
			cursor.Deactivate(forceHideCursor);
		}

		/// <summary>
		/// Only the counter buttons and the done button are brought back here; the slot-full
		/// message returns through ShowSlotFullMessage and the item selector through RecheckUI.
		/// </summary>
		public void ShowCustomizationUI(Player player, Customization.ItemDrop.ItemDropManager dropManager)
		{
			if (HideOtherUI)
			{
				HideOtherUI = false;
				customizationButtons.ShowCustomizationButtons(dropManager, player);
				doneLerper.SetLerp(false, 1f, 0f, 3);
			}
		}

		public void RecheckUI(Player player, Customization.ItemDrop.ItemDropManager dropManager)
		{
			itemButton.CheckIfShouldDraw(player, dropManager);
		}

		public void ShowSlotFullMessage()
		{
			slotFullLerper.SetLerp(false, 1, 0, 3);
		}


		public void HideSlotFullMessage()
		{
			slotFullLerper.SetLerp(false, 0, 1, 3);
		}

		public void ActivateConfirmWindow()
		{
			confirmWindow.ActivateConfirmWindow();
			IsConfirmWindowActive = true;
		}


		/// <summary>
		/// Later calls draw on top, so the device frame covers the widgets and the confirm window
		/// is drawn above everything.
		/// </summary>
		public void DrawCustomizationUIManager()
		{
			cursor.DrawCursor();
			slotFullMsg.DrawAmazBuyButton(slotFullOffset);


			placementheading.DrawPlacementHeading();
			customizationButtons.DrawCustomizationButtons();

			itemButton.DrawItemSelector(Vector2.Zero);

			doneButton.DrawAmazBuyButton(doneOffset);

			deviceFrame.DrawBaseDevicePageHandler();

			confirmWindow.DrawConfirmWindow();
		}

		public void SetPositionsOnRotate(Player player)
		{

			placementheading.SetPositionsOnRotate();

			float BaseOffsetFromTaskBar = 200;
			float SlotFullMsgOffsetFromDone = 170;
			float SlotFullMsgOffstetFromHeading = 20;

			// Despite its name, this value is a Y coordinate: the reference screen height minus
			// the top space and task bar, where the done button sits.
			float originalXresouttakebar = Sengine.ReferenceScreenRes.Y - (MobileDeviceFrame.TopSpace + MobileDeviceFrame.TaskBarHeight);

			// In portrait the done button sits 200 px from the right edge and the slot-full
			// message 170 px further left (370 px). In landscape both distances are multiplied by
			// ScaleFactorForSteam; the 20 px gap below the heading is not scaled.
			if (Orientation.IsLandscape)
			{
				BaseOffsetFromTaskBar *= FlagSettings.ScaleFactorForSteam;
				SlotFullMsgOffsetFromDone *= FlagSettings.ScaleFactorForSteam;
			}
			
			doneButton.SetPositionsOnRotate(new Vector2(Sengine.ReferenceScreenRes.X - (BaseOffsetFromTaskBar), originalXresouttakebar), false);
			slotFullMsg.SetPositionsOnRotate(new Vector2(Sengine.ReferenceScreenRes.X - (BaseOffsetFromTaskBar) - SlotFullMsgOffsetFromDone, placementheading.GetYPositionAndHeight() + SlotFullMsgOffstetFromHeading), false);

			customizationButtons.SetPositionOnRotate(placementheading.GetYPositionAndHeight() + SlotFullMsgOffstetFromHeading);
			itemButton.SetPositionOnRotate(player, placementheading.GetYPositionAndHeight());

			confirmWindow.SetPositionOnRotate();

			cursor.SetPositionOnRotate();
		}
	}
}
