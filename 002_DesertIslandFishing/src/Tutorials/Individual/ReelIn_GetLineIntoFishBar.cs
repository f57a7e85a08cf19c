/*
 * Walks the player through the catch bar in stages once the fishing state is Catching. After a
 * short input-clearing delay, stage 0 asks for a tap and hold on the bar. Stage 1 runs until the
 * line has spent a little time in the green zone, stage 2 explains that the bar grows, and stage 3
 * only animates the last text. Stages 0 to 2 zero the caller's DeltaTime. Stage 1 sets
 * GameFlags.CopyDeltaTimeForBar, and stage 2 clears it. The tutorial ends through TutorialManager
 * at CatchResult once a fish has been caught.
 */
using SEngine;
using SEngine.Localization;
using DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookBehaviors_;
using Microsoft.Xna.Framework;
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar;

namespace DesertIslandFishing.Tutorials.Individual
{
	class ReelIn_GetLineIntoFishBar
	{
		private TutorialRenderer renderer;
		/// <summary>
		/// Runs 0 to 3. The stage blocks are separate ifs, so a stage reached this frame also runs
		/// its own block this frame.
		/// </summary>
		private int State;
		/// <summary>
		/// False until stage 0 first runs; it gates drawing and makes stage 0 rebuild its renderer
		/// only on that first pass.
		/// </summary>
		private bool IsRendering;
		/// <summary>
		/// Adds up frame time spent in the green zone. Nothing resets it, so separate visits add
		/// together.
		/// </summary>
		private float GreenTimer;
		private Vector2 Position;
		/// <summary>
		/// Delay at the start of Catching during which input is cleared before stage 0 begins.
		/// </summary>
		private float Timer;

		/// <summary>
		/// Lets the journal and palm-pilot unblock run only on the first WaitingToCasst frame.
		/// </summary>
		bool once = true;

		public ReelIn_GetLineIntoFishBar()
		{
			string Text = Localization.GetText((int)StringID.Tutorial_Tap_the_Catch_Bar_and_hold_it_to_reel_in_the_line_);
			renderer = new TutorialRenderer(Text, true);
			IsRendering = false;

			// Perfect hook and the low/high flasher are blocked from construction; the flasher
			// block lifts when stage 1 begins.
			GameFlags.BlockPerfectHook = true;

			Timer = 0.15f;

			GameFlags.BlockLowHighFlasher = true;

			SetPositionsOnRotate();
		}

		public void UpdateReelIn_GetLineIntoFishBar(ref float DeltaTime, Player player)
		{
			if (Orientation.RotationFlippedThisFrame == true)
			{
				SetPositionsOnRotate();
			}

			if (player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst &&
				once == true)
			{
				GameFlags.UI_BlockJournalTap = false;
				GameFlags.UI_BlockPalmPilotTap = false;
				once = false;
			}
			if (player.livestats.getfishinggamestate() == FishGameState.Catching)
			{ 
				// At 60 frames per second, roughly nine frames of 0.0167 s use up the 0.15 s
				// delay.
				if (Timer > 0f)
				{
					Timer -= DeltaTime;
					player.inputmap.ClearAllInput(player);
				}
				else
				{ 
					if (State == 0)
					{
						if (IsRendering == false)
						{
							string Text = Localization.GetText((int)StringID.Tutorial_Tap_the_Catch_Bar_and_hold_it_to_reel_in_the_line_);
							renderer = new TutorialRenderer(Text, true);

							SetPositionsOnRotate();
						}
						// A first multi-touch tap with X of 0 or more counts as a tap.
						if (player.inputmap.ConfirmPressed ||
							player.player.touchinput.MultiTouchTapArray[0].X >= 0)
						{                                       
							if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
							{
								State = 1;
								GameFlags.BlockLowHighFlasher = false;

								string Text = Localization.GetText((int)StringID.Tutorial_When_you_are_in_the_green_zone_you_catch_the_fish_);

								renderer = new TutorialRenderer(Text, true);
								SetPositionsOnRotate();
							}
						}
						renderer.UpdateTutorialRenderer(DeltaTime);
						// Zeroing after the renderer update lets the text animate while the rest
						// of the game is paused.
						DeltaTime = 0;
						IsRendering = true;
						player.inputmap.ClearAllInput(player);
					}

					if (State == 1)
					{
						GameFlags.CopyDeltaTimeForBar = true;
						renderer.UpdateTutorialRenderer(DeltaTime);

						if (CatchBarManager.IsInGreenZone == true)
						{
							// With 0.05 s frames, the fifth green frame brings GreenTimer to 0.25,
							// passing 0.2. On a frame where an earlier stage already zeroed
							// DeltaTime, it adds nothing.
							GreenTimer += DeltaTime;
							if (GreenTimer > 0.2f)
							{
								State++;
								string Text = Localization.GetText((int)StringID.Tutorial_Keep_going_until_the_line_is_all_the_way_back_the_bar_will_get_longer_while_you_are_doing_this_);
								renderer = new TutorialRenderer(Text, true);
								SetPositionsOnRotate();
							}
						}

						DeltaTime = 0;
					}

					if (State == 2)
					{
						if (player.inputmap.ConfirmPressed ||
							player.player.touchinput.MultiTouchTapArray[0].X >= 0)
						{
							if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
							{
								State = 3;
							}
						}
						GameFlags.CopyDeltaTimeForBar = false;
						renderer.UpdateTutorialRenderer(DeltaTime);

						DeltaTime = 0;
						player.inputmap.ClearAllInput(player);
					}

					if (State == 3)
					{
						renderer.UpdateTutorialRenderer(DeltaTime);
					}
				}
			}
			// CatchResult alone is not enough; GetFishCaught must also be above zero.
			if (player.livestats.getfishinggamestate() == FishGameState.CatchResult &&
				player.stats.GetFishCaught() > 0)
			{
				TutorialManager.DeactivateTutorial(player);
			}
		}

		public void DrawReelIn_GetLineIntoFishBar()
		{
			if (IsRendering)
			{
				renderer.DrawTutorialRenderer(Position);
			}
		}

		/// <summary>
		/// Fixed at (300,100) and pulled left so the text box ends no further right than X 800; a
		/// width of 600 gives X 200.
		/// </summary>
		private void SetPositionsOnRotate()
		{
			renderer.SetPositionsOnRotate();

			Position = new Vector2(300f, 100f);

			if (Position.X + renderer.GetTextBoxWidth() > 800f)
			{
				Position.X -= (Position.X + renderer.GetTextBoxWidth()) - 800f;
			}
		}
	}
}
