/*
 * Teaches hooking. It waits for the best hooking moment, prompts a tap, and once the fish is
 * hooked or the result is reached, prompts a release for the reward. While Waiting, all input is
 * cleared until Hook_LinearMovement.IsOptimalTime is raised, and this class resets that flag.
 * After that, the caller's DeltaTime is zeroed each frame until the state flips. The second
 * message is dismissed by a tap or confirm after a short delay, deactivating the tutorial through
 * TutorialManager.
 */
using SEngine;
using SEngine.Localization;
using DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookBehaviors_;
using DesertIslandFishing.FishingGameMode.GameController;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Tutorials.Individual
{
	class TapHookAtRightMoment
	{
		private TutorialRenderer renderer;
		private Vector2 Position;
		/// <summary>
		/// Set once the hook or the catch result is seen; it selects the release message and its
		/// handling.
		/// </summary>
		private bool StateHasFlipped;
		/// <summary>
		/// Shared by both phases and never reset, so the 0.6 s gate after the flip also counts
		/// first-phase time.
		/// </summary>
		private float Timer;
		private bool Waiting;

		public TapHookAtRightMoment()
		{
			GameFlags.ForceUpdateFishObject = true;
			string text = Localization.GetText((int)StringID.Tutorial_Tip_Tap_your_hook_when_you_see_this_symbol);
			// With a controller, the first prompt's text is a single space.
			if (FlagSettings.UsingController)
				text = " ";
			Waiting = true;
			renderer = new TutorialRenderer(text, true);
			SetPositionsOnRotate();
		}

		public void UpdateTapHookAtRightMoment(ref float DeltaTime, Player player)
		{
			if (Orientation.RotationFlippedThisFrame == true)
			{
				SetPositionsOnRotate();
			}

			if (Waiting)
			{
				player.inputmap.ClearAllInput(player);

				// Consumed here, so it must be raised again to trigger.
				if (Hook_LinearMovement.IsOptimalTime)
				{
					Hook_LinearMovement.IsOptimalTime = false;
					Waiting = false;
					GameFlags.ForceCatchAndCoinUpdate = true;
				}
			}

			if (Waiting == false)
			{
				if (StateHasFlipped == false)
				{
					Timer += DeltaTime;
					// The first 0.5 s after the optimal moment swallows input, so an early tap
					// cannot skip the message.
					if (Timer < 0.5f)
					{
						player.inputmap.ClearAllInput(player);
					}
					else if (player.player.touchinput.MultiTouchTapArray[0].X >= 0
								|| player.inputmap.ConfirmPressed)
					{
						// While the renderer is not yet complete, the tap is cleared. Once it
						// reports complete, the tap stays in the input for the game to use.
						if (renderer.TryToComplete_ReturnTrueIfAlradyComplete() == false)
						{
							player.inputmap.ClearAllInput(player);
						}
					}
					var state = player.livestats.getfishinggamestate();
					if (state == FishGameState.CatchResult ||
						GameFlags.JustHooked_ForTutorial)
					{
						GameFlags.UseRefDeltaTimeForHero = true;
						StateHasFlipped = true;
						renderer = new TutorialRenderer(Localization.GetText((int)StringID.Tutorial_Got_it_Release_your_tap_to_get_the_reward), true);
					}
				}

				renderer.UpdateTutorialRenderer(DeltaTime);

				if (StateHasFlipped)
				{
					Timer += DeltaTime;
					// Guards only the tap check. If the first phase took 0.8 s, the check is
					// already open on the flip frame.
					if ( Timer > 0.6f )
					if (player.inputmap.ConfirmPressed ||
						player.player.touchinput.MultiTouchTapArray[0].X >= 0
						)
					{
						if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
						{
							TutorialManager.DeactivateTutorial(player);
						}
					}
					player.inputmap.ClearAllInput(player);
					// At CatchResult the frame is frozen and the method returns, holding the
					// result until the message is dismissed.
					if (player.livestats.getfishinggamestate() == FishGameState.CatchResult)
					{
						DeltaTime = 0;
						return;
					}
				}
				else
				{
					// Before the flip, every frame after Waiting ends is paused.
					DeltaTime = 0;
				}
			}
		}

		public void DrawTapHookAtRightMoment()
		{
			if (Waiting == false)
			{
				renderer.DrawTutorialRenderer(Position);
			}
		}

		/// <summary>
		/// Landscape (512,200); portrait scales 250 by the portrait width multiplier at Y 130.
		/// </summary>
		private void SetPositionsOnRotate()
		{
			if (Orientation.IsLandscape == true)
			{
				Position = new Microsoft.Xna.Framework.Vector2(512f, 200);
			}
			else
			{
				Position = new Vector2(250f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant, 130f);
			}

			renderer.SetPositionsOnRotate();
		}
	}
}
