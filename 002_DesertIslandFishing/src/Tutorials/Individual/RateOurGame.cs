/*
 * Shows the aquarium-customization message once the player is waiting to cast and keeps casting
 * blocked until a tap or confirm dismisses it. The constructor blocks aquarium and journal taps.
 * Dismissal releases them, sets CanPlaceIslandCustomization and deactivates the tutorial through
 * TutorialManager.
 */
using SEngine;
using SEngine.Localization;
using DesertIslandFishing.FishingGameMode.GameController;

namespace DesertIslandFishing.Tutorials.Individual
{
	class RateOurGame
	{
		private TutorialRenderer renderer;
		private int ThisIndex;
		private Microsoft.Xna.Framework.Vector2 Position;
		internal static bool ShowAquariumArrow;
		private bool Active;

		public RateOurGame()
		{
			GameFlags.UI_BlockAquariumTap = true;

			renderer = new TutorialRenderer(Localization.GetText((int)StringID.Aquarium_Buddies_Customize_your_aquarium_by_tapping_this_button), true);
			ThisIndex = 1;
			SetPositionsOnRotate();
			Active = false;
			GameFlags.UI_BlockJournalTap = true;
		}

		public void UpdatRateOurGame(float DeltaTime, Player player)
		{
			// Stays inactive, neither updating nor drawing the message, until the fishing state is
			// WaitingToCasst.
			if (Active == false)
			{
				if (player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst ||
					player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst)
				{
					Active = true;
				}
			}
			else
			{
				// Set on every active frame; only the dismissal below clears it.
				GameFlags.BlockCastingFromUpdatingOrRendering = true;
				renderer.UpdateTutorialRenderer(DeltaTime);

				if (player.player.touchinput.MultiTouchTapArray[0].X > 0 ||
					player.inputmap.ConfirmPressed)
				{
					// Dismissal needs the renderer to report it was already complete, so the first
					// tap can be spent on this call.
					if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
					{
						ThisIndex++;
						GameFlags.UI_BlockJournalTap = false;
						GameFlags.BlockCastingFromUpdatingOrRendering = false;
						GameFlags.CanPlaceIslandCustomization = true;
						TutorialManager.DeactivateTutorial(player);
						GameFlags.UI_BlockAquariumTap = false;
					}
				}
			}
		}

		public void DrawRateOurGame()
		{
			if (Active == true)
			{
				renderer.DrawTutorialRenderer(Position);
			}
		}

		/// <summary>
		/// Landscape (512,100) or portrait (200,100), then the renderer re-lays itself out.
		/// </summary>
		public void SetPositionsOnRotate()
		{
			if (Orientation.IsLandscape == true)
			{
				Position = new Microsoft.Xna.Framework.Vector2(512, 100);
			}
			else
			{
				Position = new Microsoft.Xna.Framework.Vector2(200, 100);
			}
			renderer.SetPositionsOnRotate();
		}
	}
}
