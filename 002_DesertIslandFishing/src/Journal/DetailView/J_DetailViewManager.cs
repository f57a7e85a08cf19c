/*
 * Builds and drives the journal's detail view for one fish set: a description panel, a trade
 * summary, a grid of entry icons and a back button, all placed from a shared centre point and
 * shifted by one vertical drag offset. The constructor passes one running float by ref through the
 * description and then the trade summary constructors, and hands the final value to the icon
 * manager, so their creation order sets the layout. SetPositionsOnRotate recomputes the centre,
 * repeats that chain and derives the drag limit from the icon grid height. Each frame, Update
 * applies spring drag, forwards input to the icons and trade summary, and reports whether the view
 * should close.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.Journal.DetailView.J_SetDescriptionAndReward;
using DesertIslandFishing.Journal.DetailView.J_SetIcons;
using DesertIslandFishing.Journal.DetailView.J_UserInfo;
using DesertIslandFishing.Journal.DetailView.TradeSummary;
using Microsoft.Xna.Framework;
using SEngine;
using DeviceStuff = DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.Journal.DetailView
{
	internal class J_DetailViewManager
	{
		private J_EntryIconManager seticonmanager;
		private J_SetDescriptionManager J_SetDescriptionManager;
		private J_UserInfoManager j_userinfomanager;
		private DetailBackButton backbutton;
		private TradeSummaryManager tradesummary;

		private Vector2 CentrePoint;
		private Vector2 CurrentDragOfset;
		/// <summary>
		/// Lowest allowed drag offset, zero or negative; zero turns dragging off in Update.
		/// </summary>
		private float MaxDrag;
		private bool BlockBackButton;

		/// <summary>
		/// Set once spring drag moves the content and cleared when the first touch location has a
		/// negative X; passed to the icon manager each frame.
		/// </summary>
		private bool DraggingCurrently;

		public J_DetailViewManager(float YBase, Player player, FishData fishdata)
		{
			float TradeSummaryScollter = 0f;

			// Falls back to AngelFish, so the sub-managers below never receive
			// FishSetCategory.None.
			if (JournalManager.SelectedSet == FishSetCategory.None)
				JournalManager.SelectedSet = FishSetCategory.AngelFish;

			// TradeSummaryScollter starts at 0 and is advanced by ref, first by the description
			// and then by the trade summary; the icon manager only reads the result.
			J_SetDescriptionManager = new J_SetDescriptionManager(ref TradeSummaryScollter, YBase, JournalManager.SelectedSet);
			tradesummary = new TradeSummaryManager(ref TradeSummaryScollter, JournalManager.SelectedSet, player);

			seticonmanager = new J_EntryIconManager(TradeSummaryScollter, player, fishdata);
			// Copied once at construction, so later changes to the JournalManager flag do not
			// affect this instance.
			BlockBackButton = JournalManager.LockHournalToSingleFishView;

			// Must exist before SetPositionsOnRotate below, which positions the back button.
			backbutton = new DetailBackButton();

			//SetPositionOnRotate
			SetPositionsOnRotate(YBase);
		}

		public void SelectWithController(int SelectThis, int DeselectThis)
		{
			seticonmanager.SelectWithController(SelectThis, DeselectThis);
		}
		public void DeselctAllWithController()
		{
			seticonmanager.DeselctAllWithController();
		}

		public bool CheckCanStillTradeSet(Player player)
		{
			return tradesummary.CheckCanStillTradeSet(player);
		}

		public bool UpdateJ_DetailViewManager(Vector2 Offset, Player player, ref int FishIndexPressed, float DeltaTime, out bool ConfirmTrade, out int ArrayIndexPressed)
		{
			J_SetDescriptionManager.UpdateJ_SetDescriptionManager();

			float num = 0f;
			// Drag is only applied when the icon grid is tall enough for SetPositionsOnRotate to
			// give a nonzero limit.
			if (MaxDrag != 0f)
			{
				num = SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, 50f, MaxDrag, 0f, CurrentDragOfset.Y, KnockBackAtTheEnd: true);
				CurrentDragOfset.Y += num;
				if (num != 0f)
				{
					DraggingCurrently = true;
				}

			}

			if (DraggingCurrently && player.player.touchinput.MultiTouchTouchLocations[0].X < 0f)
				DraggingCurrently = false;

			bool isHeld;
			// The icons and the trade summary are offset by CentrePoint, while the back button
			// uses Offset plus drag only.
			ArrayIndexPressed = seticonmanager.UpdateJ_SetIconManager(ref FishIndexPressed, player, Offset + CentrePoint + CurrentDragOfset, DeltaTime, DraggingCurrently, out isHeld);

			ConfirmTrade = tradesummary.UpdateTradeSummaryManager(Offset + CentrePoint + CurrentDragOfset, player, DeltaTime);


			bool PopViewMe = false;

			//show back button
			if (!BlockBackButton)
			{
				PopViewMe = backbutton.UpdateDetailBackButton(Offset + CurrentDragOfset, player);

				// The cancel and back flags are cleared after use, so code running later in the
				// frame does not act on the same press again.
				if (player.inputmap.CancelPressed || player.inputmap.BackTapped)
				{
					player.inputmap.CancelPressed = false;
					player.inputmap.BackTapped = false;

					PopViewMe = true;
				}
			}

			return PopViewMe;
		}

		public void GetColoumnsAndTotal(out int ToalColumns, out int TotalEntries)
		{
			ToalColumns = seticonmanager.TotalColumns;

			TotalEntries = seticonmanager.TotalEntries;
		}

		public void DrawJ_DetailViewManager(Vector2 Offset)
		{
			J_SetDescriptionManager.DrawJ_SetDescriptionManager(Offset + CentrePoint + CurrentDragOfset);
			seticonmanager.DrawJ_SetIconManager(Offset + CentrePoint + CurrentDragOfset);

			tradesummary.DrawTradeSummaryManager(Offset + CentrePoint + CurrentDragOfset);

			if (!BlockBackButton)
			{
				backbutton.DrawDetailBackButton(Offset + CurrentDragOfset);
			}
		}
		public void SetPositionsOnRotate(float YBase)
		{
			// Centre X is WindowWidth plus LeftSpace; centre Y is YBase plus 20.
			CentrePoint = new Vector2(DeviceStuff.MobileDeviceFrame.WindowWidth * 1f, 0f);
			CentrePoint.X += DeviceStuff.MobileDeviceFrame.LeftSpace;
			CentrePoint.Y += YBase + 20f;

			// The running layout value restarts from zero on each rotate, and the same order is
			// repeated as in the constructor: description, trade summary, then icons.
			float TradeSummaryScollter = 0f;
			float ExtendPromproptButtonBy = 0f;

			backbutton.SetPositionsOnRotate();

			J_SetDescriptionManager.SetPositionsOnRotate(ref TradeSummaryScollter, ref ExtendPromproptButtonBy);
			tradesummary.SetPositionsOnRotate(ref TradeSummaryScollter);

			seticonmanager.SetPositionsOnRotate(TradeSummaryScollter);

			// In landscape the back button X is fixed at 1040; in portrait it is 1055 - 60 + 60 *
			// multiplier, so a multiplier of 1 gives 1055.
			if (Orientation.IsLandscape)
			{
				backbutton.vLocation.X = 1040f;
			}
			else {
				float SpongeOffset = 60f;

				backbutton.vLocation.X = 1055f - SpongeOffset + SpongeOffset * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
			}

			backbutton.vLocation.Y = CentrePoint.Y;
			// Raises the back button by the description frame's top border so it lines up with the
			// frame's top edge.
			backbutton.vLocation.Y -= J_SetDescriptionManager.descriptionframe.FrameBorderTop;

			MaxDrag = seticonmanager.MaxHeight;

			// With a ratio of 1 in landscape, a grid height under 429 gives no drag, and a height
			// of 600 gives 600 - 300 = 300, which is negated below to -300.
			if (Orientation.IsLandscape)
			{
				if (MaxDrag < 429f * Sengine.ScreenRationReductionMultiplier.Y)
				{
					MaxDrag = 0f;
				}
				else {
					MaxDrag -= 300f * Sengine.ScreenRationReductionMultiplier.Y;
				}
			}
			else {
				if (MaxDrag < 340f * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant)
				{
					MaxDrag = 0f;
				}
				else {
					MaxDrag -= 300f * Sengine.ScreenRationReductionMultiplier.Y;
				}
			}

			// Negated because scrolling moves the content up through a negative offset.
			MaxDrag *= -1f;

			// Clamps the existing offset so that, after a rotate, the content is not scrolled past
			// the new limit.
			if (CurrentDragOfset.Y < MaxDrag)
				CurrentDragOfset.Y = MaxDrag;
		}
	}
}
