/*
 * Guides the first cast. It shows a hold (or stick-down) prompt, switches to a hold-and-swipe
 * prompt once the pull back passes 90%, and shows the swipe prompt while a touch is down. The
 * constructor blocks saving and turns off several UI panels through GameFlags. Each update chooses
 * which of two TutorialRenderers is visible through DrawSwipe and DrawHold, and the draw method
 * shows that one while Active. Reaching WaitingForBite deactivates the tutorial through
 * TutorialManager.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.CastingMiniGame;
using DesertIslandFishing.FishingGameMode.GameController;
using SEngine;
using SEngine.Localization;

namespace DesertIslandFishing.Tutorials.Individual
{
	class CastForTheFirstTime
	{
		private TutorialRenderer rendererHold;
		private TutorialRenderer rendererSwipe;
		private bool gettingStarted;
		private bool DrawSwipe;
		private bool DrawHold;

		private Vector2 Position;

		/// <summary>
		/// Starts from whether the player has used the controller before and is also set on the
		/// first pull back. Once true, SetPositionsOnRotate pins the prompt at (400,100).
		/// </summary>
		private bool ControllerTutorial;

		/// <summary>
		/// 0 = draw the message, while doing nothing.
		/// 1 = the player is pulling the stick back so draw "keep holding..."
		/// </summary>
		private int Message;
		/// <summary>
		/// Cleared when the throw completes in message 1; it gates drawing only, and updates keep
		/// running.
		/// </summary>
		private bool Active;

		public CastForTheFirstTime(Player player)
		{
			Active = true;
			ControllerTutorial = player.livestats.HasUsedTheController;
			GameFlags.BlockSave = true;

#region controller vs swipe rendering
			StringID firstLineOfText = StringID.Tutorial_HoldScreen;
			StringID secondLine = StringID.Tutorial_SwipeUp;
			// Controller wording is used only when a controller is in use and the player has used
			// one before; otherwise the touch texts stay.
			if (FlagSettings.UsingController == true &&
				ControllerTutorial == true)
			{
				firstLineOfText = StringID.Tutorial_LStickDown;
				secondLine = StringID.Tutorial_PushStickUp;

				Message = 0;
			}
#endregion
			GameFlags.UI_BlockDrawOfHookBait = true;
			GameFlags.UI_AQuariumEnabled = false;
			GameFlags.UI_PalmPilotEnabled = false;
			GameFlags.ObjectiveSummaryIsEnabled = false;
			rendererHold = new TutorialRenderer(Localization.GetText((int)firstLineOfText), true);
			rendererHold.TryToComplete_ReturnTrueIfAlradyComplete();
			rendererSwipe = new TutorialRenderer(Localization.GetText((int)secondLine), true);
			// Landscape default, replaced straight away by SetPositionsOnRotate.
			Position = new Vector2(512f, 200);
			SetPositionsOnRotate();
		}

		public void UpdateCastForTheFirstTime(float DeltaTime, Player player)
		{
			if (Orientation.RotationFlippedThisFrame == true)
			{
				SetPositionsOnRotate();
			}
			// Both flags reset every frame, so nothing draws unless this frame's input picks a
			// renderer.
			DrawSwipe = false;
			DrawHold = false;

			// The first pull back on the touch path switches to the hold text and sets
			// ControllerTutorial.
			if (ControllerTutorial == false)
			{
				if (player.livestats.animationsynch.PullBackPercent > 0)
				{
					ControllerTutorial = true;
					Message = 0;
					rendererHold = new TutorialRenderer(Localization.GetText((int)StringID.Tutorial_HoldScreen), true);
					rendererHold.TryToComplete_ReturnTrueIfAlradyComplete();
					SetPositionsOnRotate();
				}
			}

			// Above 90% pull back while still pulling (say 0.95 with IsPullingBack true), message
			// 1 shows the hold-and-swipe text.
			if (player.livestats.animationsynch.PullBackPercent > 0.9f & Message == 0)
			{
				if (player.livestats.animationsynch.IsPullingBack)
				{
					Message = 1;
					rendererHold = new TutorialRenderer(Localization.GetText((int)StringID.Tutorial_HoldAndSwipe), true);
					rendererHold.TryToComplete_ReturnTrueIfAlradyComplete();
					SetPositionsOnRotate();
				}
			}
			else if (Message == 1)
			{

				// A cancelled cast goes back to message 0, and the Cancelled flag is consumed so
				// the next frame does not react to it again.
				if (player.livestats.animationsynch.Cancelled == true)
				{
					Message = 0;
					rendererHold = new TutorialRenderer(Localization.GetText((int)StringID.Tutorial_HoldScreen), true);
					rendererHold.TryToComplete_ReturnTrueIfAlradyComplete();
					SetPositionsOnRotate();
					player.livestats.animationsynch.Cancelled = false;
				}
				else if (player.livestats.animationsynch.ThrowPercent >= 1)
				{
					Active = false;
				}
			}
			var t = CastingMiniGameManager.HasDraggedEnoughForNoReturn;
			{
				// A touch X of 0 or more means a finger is down and shows the swipe prompt. With
				// no touch, the hold prompt shows until the drag passes the no-return point.
				if (player.player.touchinput.TouchLocation.X >= 0f)
				{
					rendererSwipe.UpdateTutorialRenderer(DeltaTime);
					DrawSwipe = true;
				}
				else if (CastingMiniGameManager.HasDraggedEnoughForNoReturn == false)
				{
					DrawHold = true;
					rendererHold.UpdateTutorialRenderer(DeltaTime);
				}
			}
			if (player.livestats.getfishinggamestate() == FishGameState.WaitingForBite)
			{
				TutorialManager.DeactivateTutorial(player);
			}
		}

		public void DrawCastForTheFirstTime()
		{
			if (Active == true)
			{
				if (DrawSwipe == true)
				{
					rendererSwipe.DrawTutorialRenderer(Position);
				}
				else if (DrawHold == true)
				{
					rendererHold.DrawTutorialRenderer(Position);
				}
			}
		}

		/// <summary>
		/// In landscape, a box running past X 800 is shifted left; X 512 with width 400 ends at
		/// 912, so X becomes 400. A controller tutorial overrides either orientation with
		/// (400,100).
		/// </summary>
		public void SetPositionsOnRotate()
		{
			rendererHold.SetPositionsOnRotate();

			if (Orientation.IsLandscape == true)
			{
				Position = new Vector2(512f, 200);
			}
			else
			{
				Position = new Vector2(250f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant, 130);
			}

			if (SEngine.Orientation.IsLandscape == true &&
				Position.X + rendererHold.GetTextBoxWidth() > 800f)
			{
				Position.X -= (Position.X + rendererHold.GetTextBoxWidth()) - 800f;
			}

			if (ControllerTutorial)
			{
				Position.Y = 100;
				Position.X = 400f;
			}
		}
	}
}
