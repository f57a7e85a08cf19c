/*
 * Runs the journal's entry list: three mode buttons (trade, sell your stuff and a collection
 * button shown only in landscape) above either a set-entry grid or a held-items list, all scrolled
 * by one vertical drag offset. DrawingHeldItems, collectionviewmode and whether helditems exists
 * decide which content is updated, drawn and measured, and the same test is repeated in Update,
 * Draw and SetPositionsOnRotate. Update handles mode-button presses and updates content only while
 * the sideways transition offset is zero. It then either follows a lerped auto-scroll started by
 * controller navigation, or applies touch drag with momentum and spring limits.
 * SetViewToCurrentCollectionViewMode rebuilds the content object, and SetPositionsOnRotate
 * recomputes MaxDrag from whichever content is active.
 */
using System;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.Journal.Entries.SetEntry;
using DesertIslandFishing.Journal.HeldItems;
using DesertIslandFishing.Tutorials;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Buttons;
using DeviceStuff = DesertIslandFishing.GeneralUI.DeviceStuff;
using FilterButton = DesertIslandFishing.Journal.HeldItems.FilterButton;

namespace DesertIslandFishing.Journal.Entries
{
	internal class EntryListManager
	{
		public EntryListBackGround background;

		private ItemsWantedButton itemswanted;
		/// <summary>
		/// Updated and drawn only in landscape.
		/// </summary>
		private ItemsWantedButton LandscapeOnly_Collection;
		private ItemsWantedButton SellYourStuff;
		public SetEntrymanager CurrentDisplayedIcons;

		//held items
		private bool DrawingHeldItems;
		/// <summary>
		/// Stays null until SetViewToCurrentCollectionViewMode is called with SellYourStuff; the
		/// collection-view branches check for null, but the DrawingHeldItems branch relies on it
		/// being set.
		/// </summary>
		public HeldItemsList helditems;
		public CollectionViewMode collectionviewmode;

		private float LocalYBase;
		private bool IsForTradeScreen;

		//vertical drag fo entries
		private float MaxDrag;
		/// <summary>
		/// Vertical scroll offset applied to the buttons and the content; MaxDrag is its lower
		/// limit and zero is the top.
		/// </summary>
		private Vector2 CurrentDragOfset;

		/// <summary>
		/// Set only when the level-up set-complete tutorial is active at construction. It stops the
		/// sell and collection buttons from updating and hides the sell button.
		/// </summary>
		private bool BlockSellYourStuff;

		/// <summary>
		/// While true, the drag offset comes from lerper and touch dragging is skipped.
		/// </summary>
		private bool IsAutoScrolling;

		private LerpHandler_Float lerper = new LerpHandler_Float();

		/// <summary>
		/// Last touch drag vector, kept so the list keeps moving with decaying momentum after
		/// release.
		/// </summary>
		private Vector2 DragLastFrame;
		/// <summary>
		/// -1 means no fish selected yet; otherwise this index is reselected after a release and
		/// after a rotate.
		/// </summary>
		private int LastSelectedFishIndex = -1;

		/// <summary>
		/// Becomes true once a drag is longer than 15 units and is passed to the content updates;
		/// it is cleared when the first touch has a negative X or when dragging is off.
		/// </summary>
		private bool IsCurrentlyDraggingScreen;

		public EntryListManager(float YBase, Player player, bool _IsForTradeScreen, bool JustCameFromDetailView)
		{
			IsForTradeScreen = _IsForTradeScreen;

			background = new EntryListBackGround(YBase);
			itemswanted = new ItemsWantedButton(YBase, FilterButton.FilterViewType.TradeYourStuff, true, JustCameFromDetailView);
			SellYourStuff = new ItemsWantedButton(YBase, FilterButton.FilterViewType.SellYouStuff, false, JustCameFromDetailView);
			LandscapeOnly_Collection = new ItemsWantedButton(YBase, FilterButton.FilterViewType.All_Collection, false, JustCameFromDetailView);

			// The first grid is built with stagger false.
			CurrentDisplayedIcons = new SetEntrymanager(player, YBase, false, IsForTradeScreen);

			if (TutorialManager.activeTutorial == TutorialType.LevelUp_SetComplete) {
				BlockSellYourStuff = true;
			}

			// With a controller in big-picture mode, the trade button starts with the controller
			// highlight.
			if (FlagSettings.UsingController && FlagSettings.IsBigPictureMode) {
				itemswanted.SelectWithController(true);
			}


			//get the size of me
			SetPositionsOnRotate(YBase, player);
		}

		public void ManualDeselctWithController(bool HeldSelected, bool SellYourStuffSelected, bool CollectionSelected)
		{
			itemswanted.SelectWithController(HeldSelected);
			SellYourStuff.SelectWithController(SellYourStuffSelected);
			LandscapeOnly_Collection.SelectWithController(CollectionSelected);
		}

		public bool ControllerSelect(DirectionPressed direction)
		{
			// Saves the offset before held-items navigation may change it through the ref.
			float value = CurrentDragOfset.Y;

			bool result = helditems.ControllerSelect(direction, ref CurrentDragOfset);

			if (value != CurrentDragOfset.Y)
			{
				if (!IsAutoScrolling)
				{
					IsAutoScrolling = true;
					// The new offset becomes the lerp target, capped at 0, and the offset is put
					// back to its old value below, so Update animates the scroll instead of
					// jumping. A first move starts the lerp with DontReset true, and a move during
					// a running scroll retargets it with DontReset false.
					lerper.SetLerp(doLerp: true, value, Math.Min(0f, CurrentDragOfset.Y), 3f, DontReset: true);
				}
				else
				{
					lerper.SetLerp(doLerp: true, value, Math.Min(0f, CurrentDragOfset.Y), 3f, DontReset: false);
				}
				CurrentDragOfset.Y = value;
			}

			// The caller uses a true result to move focus back to the top row buttons.
			return result;
		}

		public void CycleButtons(bool IsLeft, bool deselectall)
		{
			// In big-picture controller mode all three highlights are cleared first, and the
			// branches below re-highlight one button unless deselectall is set.
			if (FlagSettings.UsingController && FlagSettings.IsBigPictureMode)
			{
				SellYourStuff.SelectWithController(false);
				itemswanted.SelectWithController(false);
				LandscapeOnly_Collection.SelectWithController(false);
			}

			//technically its deselecting the other buttons
			if (IsLeft)
			{
				//sell
				if (SellYourStuff.Selected) {
					if (!deselectall)
						itemswanted.SelectWithController(true);

					itemswanted.SetSelected(true);
					SellYourStuff.SetSelected(false);

					SellYourStuff.IsControllerSelected = false;
					itemswanted.IsControllerSelected = true;
				}
				else if (LandscapeOnly_Collection.Selected) {
					if (!deselectall)
						SellYourStuff.SelectWithController(true);

					SellYourStuff.SetSelected(true);
					LandscapeOnly_Collection.SetSelected(false);

					LandscapeOnly_Collection.IsControllerSelected = false;
					SellYourStuff.IsControllerSelected = true;
				}
			} else {
				if (itemswanted.Selected) {
					if (!deselectall)
						SellYourStuff.SelectWithController(true);

					SellYourStuff.SetSelected(true);

					SellYourStuff.IsControllerSelected = true;
					itemswanted.IsControllerSelected = false;

					itemswanted.SetSelected(false);
				}
				else if (SellYourStuff.Selected) {
					if (!deselectall)
						LandscapeOnly_Collection.SelectWithController(true);

					LandscapeOnly_Collection.SetSelected(true);

					LandscapeOnly_Collection.IsControllerSelected = true;
					SellYourStuff.IsControllerSelected = false;

					SellYourStuff.SetSelected(false);
				}
			}
		}

		public bool UpdateEntryListManager(Vector2 Offset, Player player, float DeltaTime, Vector2 SidewaysLerpOffset, out bool FlipView, ref int FishIndexPressed, out bool ResetPosOnRotateNow, out FishSetCategory specialIconPressed)
		{
			ResetPosOnRotateNow = false;
			
			FlipView = false;
			specialIconPressed = FishSetCategory.None;

			//cycle the mode
			if (itemswanted.UpdateItemsWantedButton(Offset + SidewaysLerpOffset + CurrentDragOfset, player, DeltaTime) && collectionviewmode != CollectionViewMode.Trades)
			{
				SellYourStuff.SetSelected(false);
				itemswanted.SetSelected(true);
				if (Orientation.IsLandscape)
					LandscapeOnly_Collection.SetSelected(false);

				FlipView = true;

				collectionviewmode = CollectionViewMode.Trades;
			}

			if (!BlockSellYourStuff)
			{
				if (Orientation.IsLandscape && LandscapeOnly_Collection.UpdateItemsWantedButton(Offset + SidewaysLerpOffset + CurrentDragOfset, player, DeltaTime) && collectionviewmode != CollectionViewMode.CollectionView)
				{
					itemswanted.SetSelected(false);
					LandscapeOnly_Collection.SetSelected(true);
					SellYourStuff.SetSelected(false);

					FlipView = true;

					collectionviewmode = CollectionViewMode.CollectionView;
				}

				if (SellYourStuff.UpdateItemsWantedButton(Offset + SidewaysLerpOffset + CurrentDragOfset, player, DeltaTime) && collectionviewmode != CollectionViewMode.SellYourStuff)
				{
					itemswanted.SetSelected(false);
					if (Orientation.IsLandscape)
						LandscapeOnly_Collection.SetSelected(false);

					SellYourStuff.SetSelected(true);

					FlipView = true;

					collectionviewmode = CollectionViewMode.SellYourStuff;
				}
			}

			//player, interact, to wants ,do incloud the array index

			bool buyme = false;

			// Content receives input only while the sideways offset X is exactly zero, that is,
			// when no horizontal transition is in progress.
			if(SidewaysLerpOffset.X == 0)
			{
				//update me
				if (DrawingHeldItems || (Orientation.IsLandscape && collectionviewmode == CollectionViewMode.CollectionView && helditems != null))
				{
					FishSetCategory specialdifferent;
					int selectthisjank = 0;

					bool wasReleased;

					// Held items are updated without the sideways offset, matching how they are
					// drawn. They return a pressed index (-1 for none), a special category, an
					// index to select (-1 for none) and a release flag.
					int ArrayIndexPressed = helditems.UpdateHeldItemsList(Offset + CurrentDragOfset, player, DeltaTime, out ResetPosOnRotateNow, out specialdifferent, out selectthisjank, IsCurrentlyDraggingScreen, out wasReleased);

					// After a release, the last pressed fish is selected again.
					if (wasReleased)
					{
						if(LastSelectedFishIndex > -1)
						{
							helditems.SelectThisFishByIndex(LastSelectedFishIndex);
						}
					}
				
					if (ArrayIndexPressed > -1)
					{
						LastSelectedFishIndex = ArrayIndexPressed;
						FishIndexPressed = ArrayIndexPressed;
					}
					else if (specialdifferent == FishSetCategory.Inventory_BuyNewSlot) {
						specialIconPressed = FishSetCategory.Inventory_BuyNewSlot;
					}

					if (selectthisjank > -1)
					{
						helditems.SetSelected(selectthisjank);
					}
				}
				else {
					buyme  = CurrentDisplayedIcons.UpdateSetEntrymanager(Offset + CurrentDragOfset, player, DeltaTime, IsCurrentlyDraggingScreen);
				}
			}
			
			//drag
			if (IsAutoScrolling)
			{
				lerper.UpdateLerpHandler(DeltaTime);

				CurrentDragOfset.Y = lerper.Value;

				// Auto-scroll ends only when the lerp value exactly equals its target.
				if (lerper.Value == lerper.TargetValue)
				{
					IsAutoScrolling = false;
				}
			}
			else {

				// While a valid touch drags, this frame's drag vector is stored for momentum.
				if (player.player.touchinput.DragActive && player.player.touchinput.MultiTouchTouchLocations[0].X >= 0f)
				{
					DragLastFrame = player.player.touchinput.DragVectorThisFrame;
				}
				else if (DragLastFrame != Vector2.Zero)
				{
					// If the drag is inactive but the first touch X is not negative, momentum is
					// cancelled.
					if (player.player.touchinput.MultiTouchTouchLocations[0].X >= 0f)
					{
						DragLastFrame.Y = 0f;
					}
					else {
						// After release, momentum decays toward zero at max(10, 5 * |Y|) per
						// second. For example, Y = 20 with DeltaTime 0.016 gives a rate of 100, so
						// Y drops by 1.6 to 18.4.
						float num = Math.Abs(DragLastFrame.Y);
						num *= 5f;
						if (num < 10f)
							num = 10f;

						//slow me down
						if (DragLastFrame.Y > 0f)
						{
							DragLastFrame.Y -= DeltaTime * num;
							if (DragLastFrame.Y < 0f)
							{
								DragLastFrame.Y = 0f;
							}

						}
						else if (DragLastFrame.Y < 0f)
						{
							DragLastFrame.Y += DeltaTime * num;
							if (DragLastFrame.Y > 0f)
							{
								DragLastFrame.Y = 0f;
							}
						}

						//done - extra fade to hault at the end of bounce
						if (CurrentDragOfset.Y < MaxDrag || CurrentDragOfset.Y > 0f)
						{
							DragLastFrame *= 0.5f;
							if (Math.Abs(DragLastFrame.Y) < 1f)
								DragLastFrame = Vector2.Zero;
						}
					}

					if (DragLastFrame.Y != 0f)
					{
						// Leftover momentum is written back into the shared touch input as an
						// active drag, so the spring drag below treats it like a finger drag.
						player.player.touchinput.DragActive = true;
						player.player.touchinput.DragVectorThisFrame = DragLastFrame;
					}

				}

				if (MaxDrag != 0f)
				{
					// The spring keeps the offset between MaxDrag and 0, with KnockBackAtTheEnd
					// set.
					float num2 = SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, 50f, MaxDrag, 0f, CurrentDragOfset.Y, KnockBackAtTheEnd: true);
					if (player.player.touchinput.DragActive && player.player.touchinput.DragVector.Length() > 15f)
					{
						IsCurrentlyDraggingScreen = true;
					}

					CurrentDragOfset.Y += num2;

					if (IsCurrentlyDraggingScreen && player.player.touchinput.MultiTouchTouchLocations[0].X < 0f)
					{
						IsCurrentlyDraggingScreen = false;
					}
				}
				else {
					IsCurrentlyDraggingScreen = false;
				}
			}

			return buyme;
		}

		public void SetViewToCurrentCollectionViewMode(float YBase, Player player, CollectionViewMode collectionviewmode, bool stagger = true)
		{
			// Only SellYourStuff shows held items; Trades and CollectionView both rebuild the
			// set-entry grid. In landscape collection mode, the held-items list is shown only if
			// one already exists from an earlier switch to sell mode.
			if(collectionviewmode == CollectionViewMode.SellYourStuff)
			{
				IsForTradeScreen = false;
			}
			else {
				IsForTradeScreen = true;
			}

			if (!IsForTradeScreen)
			{
				DrawingHeldItems = true;
				// A new held-items list is created on every switch to sell mode.
				helditems = new HeldItemsList(player);
				FilterButton.FilterButtonMan.JustCameFromDetailView = true;
			}
			else
			{
				DrawingHeldItems = false;
				CurrentDisplayedIcons = new SetEntrymanager(player, YBase, stagger, IsForTradeScreen);
			}
		}

		public void DrawEntryListManager(Vector2 Offset, Vector2 SidewaysLerpOffset)
		{
			background.DrawEntryListBackGround(Offset);

			// Once the sideways offset reaches minus the window width, only the background is
			// drawn.
			if (SidewaysLerpOffset.X > -DeviceStuff.MobileDeviceFrame.WindowWidth)
			{
				itemswanted.DrawItemsWanted(Offset + SidewaysLerpOffset + CurrentDragOfset);

				if (!BlockSellYourStuff)
				{
					SellYourStuff.DrawItemsWanted(Offset + SidewaysLerpOffset + CurrentDragOfset);
				}

				if (Orientation.IsLandscape)
				{
					LandscapeOnly_Collection.DrawItemsWanted(Offset + SidewaysLerpOffset + CurrentDragOfset);
				}

				if (DrawingHeldItems || (Orientation.IsLandscape && collectionviewmode == CollectionViewMode.CollectionView && helditems != null))
				{
					helditems.DrawHeldItemsList(Offset + CurrentDragOfset);
				}
				else {
					CurrentDisplayedIcons.DrawSetEntrymanager(Offset + SidewaysLerpOffset + CurrentDragOfset);
				}
			}
		}

		public void SetPositionsOnRotate(float YBase, Player player)
		{
			// ShiftAllDownTo is accumulated by ref through the three buttons in order, then passed
			// to the content.
			Vector2 ShiftAllDownTo = Vector2.Zero;

			itemswanted.SetPositionsOnRotate(YBase, ref ShiftAllDownTo);
			SellYourStuff.SetPositionsOnRotate(YBase, ref ShiftAllDownTo);
			LandscapeOnly_Collection.SetPositionsOnRotate(YBase, ref ShiftAllDownTo);

			MaxDrag = 0f;

			if (DrawingHeldItems || (Orientation.IsLandscape && collectionviewmode == CollectionViewMode.CollectionView && helditems != null))
			{
				helditems.SetPositionsOnRotate(YBase, player, ShiftAllDownTo, Orientation.IsLandscape && collectionviewmode == CollectionViewMode.CollectionView);

				MaxDrag = helditems.MaxHeaight;

				// After the new layout, the last selected fish is selected again.
				helditems.SelectThisFishByIndex(LastSelectedFishIndex);
			}
			else {
				CurrentDisplayedIcons.SetPositionsOnRotate(YBase, 1f, ShiftAllDownTo);
				MaxDrag = CurrentDisplayedIcons.MaxHeight;
			}

			//work out the size of my entry list so i dont go too far up. then invert

			if (MaxDrag < 650f)
			{
				MaxDrag = 0f;
				CurrentDragOfset.Y = 0f;
			}
			else {
				MaxDrag = Math.Max(0f, MaxDrag - 700f);
			}

			MaxDrag *= -1f;
		}
	}
}
