/*
 * Maps controller direction presses onto a grid of collection icons through a ControllerGridNav,
 * switching each icon's controller highlight and adjusting a caller-owned drag offset so the newly
 * selected icon stays in view. SetPositionsOnRotate configures the grid size, with entry from the
 * top. The static lastSelectedIndexWithController is shared by all instances and reset by each
 * constructor; DoForceReslect uses it to restore a highlight.
 */
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.Journal.DetailView.J_SetIcons;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Buttons;
using System.Collections.Generic;

namespace DesertIslandFishing.Journal.HeldItems
{
	internal class ControllerNav
	{
		static internal bool ForceReslect = false;

		private ControllerGridNav controllerNav;

		internal static int lastSelectedIndexWithController = -1;

		/// <summary>
		/// Index held just before the latest navigation; EnterGrid returns to it, and -1 means
		/// index 0.
		/// </summary>
		private int LastSelectedEntryBeforeExit;

		public ControllerNav()
		{
			LastSelectedEntryBeforeExit = -1;

			controllerNav = new ControllerGridNav();
			lastSelectedIndexWithController = -1;
		}

		public void DoForceReslect(List<CollectionIcon> inventoryIcons)
		{
			ForceReslect = false;

			if (lastSelectedIndexWithController > -1)
			{
				// The stored index must still be valid for the list passed in.
				inventoryIcons[lastSelectedIndexWithController].SelectWithContrller(true);
				controllerNav.SelSelectedIndex(lastSelectedIndexWithController);
			}
		}

		public void EnterGrid(List<CollectionIcon> inventoryIcons)
		{
			if (LastSelectedEntryBeforeExit == -1)
				LastSelectedEntryBeforeExit = 0;

			// Needs a non-empty list, since it defaults to index 0.
			inventoryIcons[LastSelectedEntryBeforeExit].SelectWithContrller(true);
			controllerNav.SelSelectedIndex(LastSelectedEntryBeforeExit);
		}

		public bool ControllerSelect(DirectionPressed direction, List<CollectionIcon> inventoryIcons, ref Vector2 CurrentDragOfset)
		{
			bool result = false;

			int SelectedIndex = controllerNav.GetSelectedIndex();
			LastSelectedEntryBeforeExit = SelectedIndex;

			bool hasnavigated = controllerNav.Navigate(direction);

			if (hasnavigated)
			{
				int CaughtSelectedIndex = controllerNav.GetSelectedIndex();

				if (CaughtSelectedIndex != SelectedIndex)
				{
					if (SelectedIndex > -1)
					{
						inventoryIcons[SelectedIndex].SelectWithContrller(false);
					}

					if (CaughtSelectedIndex > -1)
					{
						inventoryIcons[CaughtSelectedIndex].SelectWithContrller(true);

						// Moving down clamps the offset to at most -(iconY - 480); an icon at Y
						// 1000 forces the offset to -520 or lower. Moving up clamps it to at least
						// -(iconY - 400).
						if (direction == DirectionPressed.Down)
						{
							float BOUNDARY = 480f;
							//bounds check as long as we are adding drag
							if (CurrentDragOfset.Y > -(inventoryIcons[CaughtSelectedIndex].Location.Y - BOUNDARY))
							{
								CurrentDragOfset.Y = -(inventoryIcons[CaughtSelectedIndex].Location.Y - BOUNDARY);
							}
						}

						if(direction == DirectionPressed.Up)
						{
							float BOUNDARY = 400f;

							if (CurrentDragOfset.Y < -(inventoryIcons[CaughtSelectedIndex].Location.Y - BOUNDARY))
							{
								CurrentDragOfset.Y = -(inventoryIcons[CaughtSelectedIndex].Location.Y - BOUNDARY);
							}
						}

						lastSelectedIndexWithController = CaughtSelectedIndex;
					}
					else {
						// A move to index -1 means navigation left the grid, and true tells the
						// caller to return focus to the top row.
						result = true;
					}
				}
			}

			return result;
		}

		public void SetPositionsOnRotate(int TotalColumns, int TotalEntries)
		{
			controllerNav.SetUp(TotalColumns, TotalEntries, EntryPoint.Top);
		}
	}
}
