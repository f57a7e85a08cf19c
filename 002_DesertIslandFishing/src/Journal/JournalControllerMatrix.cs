/*
 * Routes controller direction input for the journal to one of three places: a fish product page,
 * the set detail view or the entry list. For the entry list, journalposition tracks whether focus
 * is on the top row mode buttons or inside the trades grid, the inventory grid or the collection
 * grid. Pressing down from the top row enters the grid that matches collectionviewmode, and a true
 * result from that grid's navigation returns focus to the top row with the matching button
 * highlighted. A ButtonRepeater turns held menu directions into taps. SetToViewingTradesCollection
 * creates controlmatrix, so it has to run before the detail view is updated.
 */
using SEngine;
using SEngine.Buttons;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.Journal.Entries;
using DesertIslandFishing.Journal.DetailView;
using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing.Journal.Entries.SetEntry;
using DesertIslandFishing.Journal.HeldItems;

namespace DesertIslandFishing.Journal
{
	enum CurrentJounalPosition {
		TopRowButtons,
		NavigatingTrades,
		NavigatingPlayerInventory,
		NavigatingPlayerCollection
	}


	internal class JournalControllerMatrix
	{
		ControllerGirdMatrix controlmatrix;
		ButtonRepeater repeater;

		CurrentJounalPosition journalposition;

		/// <summary>
		/// Filled from the detail view's icon grid by SetToViewingTradesCollection.
		/// </summary>
		int ToalColumns;
		int TotalEntries;

		/// <summary>
		/// True while focus is on the detail view's complete-trade button instead of its icon grid.
		/// </summary>
		bool DetailView_CompleteTradeButtonIsSelected;

		public JournalControllerMatrix() {
			repeater = new ButtonRepeater();

			journalposition = CurrentJounalPosition.TopRowButtons;
		}

		public void SetToViewingTradesCollection(J_DetailViewManager detailview) {
			detailview.GetColoumnsAndTotal(out ToalColumns, out TotalEntries);

			controlmatrix = new ControllerGirdMatrix();
			controlmatrix.SetPositionsOnROtate(TotalEntries, ToalColumns);

			//selcet action button
			DetailView_CompleteTradeButtonIsSelected = true;
		}

		public void SetToShowingFishDetailView(ProductPageManager FISHSummaryProductPageManager) {

		}


		private void UpdateWhenInShowingFishDetailView(Player player, float DeltaTime, ProductPageManager FISHSummaryProductPageManager) {
			DirectionPressed direction = DirectionPressed.None;

			// Reports whether a direction fires this frame and writes that direction.
			bool Button_JustTapped = repeater.UpdateMenuRepeats(DeltaTime, ref direction,
				player.inputmap.MenuDownHeld, player.inputmap.MenuUpHeld, player.inputmap.MenuLeftHeld, player.inputmap.MenuRightHeld);

			if (Button_JustTapped)
			{
				if (Button_JustTapped) //clicked a lr button
				{
					// Every fired direction goes to the product page, including up and down.
					FISHSummaryProductPageManager.CycleButtonsWithController(direction); // cycles on all L&R pressed ;(
				}

			}
		}

		public void UpdateJournalControllerMatrix(float DeltaTime, Player player, ScreenState screenstate, EntryListManager entrylistmanager, J_DetailViewManager detailview, bool ShowingFishDetailView, 
			ProductPageManager FISHSummaryProductPageManager) {


			// The product page takes precedence over the detail view.
			if (ShowingFishDetailView) {
				UpdateWhenInShowingFishDetailView(player, DeltaTime, FISHSummaryProductPageManager);
				return;
			}
			else if (screenstate == ScreenState.ShowingDetailView && !ShowingFishDetailView) {
				UpdateDetailView(DeltaTime, player, detailview);
				return;
			}



			DirectionPressed direction = DirectionPressed.None;

			bool Button_JustTapped = repeater.UpdateMenuRepeats(DeltaTime, ref direction,
				player.inputmap.MenuDownHeld, player.inputmap.MenuUpHeld, player.inputmap.MenuLeftHeld, player.inputmap.MenuRightHeld);

			//initial state
			if (screenstate == ScreenState.EntryList)
			{
				//Top Row
				if (journalposition == CurrentJounalPosition.TopRowButtons)
				{
					if (Button_JustTapped)
					{
						// Up from the top row has no effect.
						if (direction == DirectionPressed.Up || direction == DirectionPressed.Down)
						{
							if (direction == DirectionPressed.Down)
							{
								if (entrylistmanager.collectionviewmode == CollectionViewMode.Trades)
								{
									journalposition = CurrentJounalPosition.NavigatingTrades;
									// Top-row highlights are cleared on entering a grid; the
									// trades grid also receives the down press to select its first
									// entry.
									entrylistmanager.ManualDeselctWithController(HeldSelected: false, SellYourStuffSelected: false, CollectionSelected: false);

									entrylistmanager.CurrentDisplayedIcons.ControllerSelect(direction);
								}
								else if (entrylistmanager.collectionviewmode == CollectionViewMode.SellYourStuff)
								{
									journalposition = CurrentJounalPosition.NavigatingPlayerInventory;
									entrylistmanager.ManualDeselctWithController(HeldSelected: false, SellYourStuffSelected: false, CollectionSelected: false);
									entrylistmanager.helditems.EnterGrid();
								}
								else {
									journalposition = CurrentJounalPosition.NavigatingPlayerCollection;
									entrylistmanager.ManualDeselctWithController(HeldSelected: false, SellYourStuffSelected: false, CollectionSelected: false);
									entrylistmanager.helditems.EnterGrid();
								}
							}
						}
						else
						{
							// Left and right step between the mode buttons and move the highlight.
							entrylistmanager.CycleButtons(IsLeft: direction == DirectionPressed.Left, deselectall: false);
						}
					}
				}
				else if (journalposition == CurrentJounalPosition.NavigatingTrades)
				{
					// Runs every frame, with direction left as None when nothing fired.
					bool FocusDropdown = entrylistmanager.CurrentDisplayedIcons.ControllerSelect(direction);

					if (FocusDropdown)
					{
						journalposition = CurrentJounalPosition.TopRowButtons;
						// Returning from trades highlights the trade button (the HeldSelected
						// argument); the inventory and collection cases below highlight the sell
						// and collection buttons instead.
						entrylistmanager.ManualDeselctWithController(HeldSelected: true, SellYourStuffSelected: false, CollectionSelected: false);
					}
				}
				else if (journalposition == CurrentJounalPosition.NavigatingPlayerInventory)
				{
					bool FocusDropdown = entrylistmanager.ControllerSelect(direction);

					if (FocusDropdown)
					{
						journalposition = CurrentJounalPosition.TopRowButtons;
						entrylistmanager.ManualDeselctWithController(HeldSelected: false, SellYourStuffSelected: true, CollectionSelected: false);
					}
				}
				else if (journalposition == CurrentJounalPosition.NavigatingPlayerCollection)
				{
					bool FocusDropdown = entrylistmanager.ControllerSelect(direction);

					if (FocusDropdown)
					{
						journalposition = CurrentJounalPosition.TopRowButtons;
						entrylistmanager.ManualDeselctWithController(HeldSelected: false, SellYourStuffSelected: false, CollectionSelected: true);
					}
				}
			}
		}

		private void UpdateDetailView(float DeltaTime, Player player, J_DetailViewManager detailview) {
			int ArrayIndex = -1;
			int lastArray = -1;
			DirectionPressed directionPressed = DirectionPressed.None;

			bool UpisTapped = repeater.UpdateMenuRepeats(DeltaTime, ref directionPressed, player.inputmap.MenuDownHeld, player.inputmap.MenuUpHeld, player.inputmap.MenuLeftHeld, player.inputmap.MenuRightHeld);

			if (DetailView_CompleteTradeButtonIsSelected)
			{
				if (UpisTapped)
				{
					// From the complete-trade button, Down or Left selects the last icon, so with
					// 6 entries index 5 is selected.
					if (directionPressed == DirectionPressed.Down || directionPressed == DirectionPressed.Left)
					{
						DetailView_CompleteTradeButtonIsSelected = false;

						detailview.SelectWithController(TotalEntries - 1, DeselectThis: -1);

						DetailView_CompleteTradeButtonIsSelected = false;
						controlmatrix.ForceSeectThisEntry(TotalEntries - 1);
					}
				}
			}
			else {
				// ArrayIndex is the new selection and lastArray the previous one, which is
				// deselected.
				controlmatrix.UpdateFromExternalCycler(directionPressed, UpisTapped, out ArrayIndex, out lastArray, TotalEntries, out DirectionPressed CycleOutOfBounds);

				if (ArrayIndex > -1)
					detailview.SelectWithController(ArrayIndex, lastArray);

				// Leaving the grid through Up or Right clears all icon highlights and returns
				// focus to the complete-trade button.
				if (CycleOutOfBounds == DirectionPressed.Up || CycleOutOfBounds == DirectionPressed.Right)
				{
					detailview.DeselctAllWithController();
					DetailView_CompleteTradeButtonIsSelected = true;
				}

			}
		}
	}
}
