/*
 * Introduces island customization. It waits until the fishing state is WaitingToCasst, then shows
 * one message and blocks casting until it is dismissed. The constructor blocks aquarium and
 * journal taps. Dismissal clears those blocks, sets CanPlaceIslandCustomization and deactivates
 * the tutorial through TutorialManager.
 */
using SEngine;
using SEngine.Localization;
using DesertIslandFishing.FishingGameMode.GameController;

namespace DesertIslandFishing.Tutorials.Individual
{
	class IslandCustomization
	{
		private TutorialRenderer renderer;
		private int ThisIndex;
		private Microsoft.Xna.Framework.Vector2 Position;
		internal static bool ShowAquariumArrow;
		private bool Active;

		public IslandCustomization()
		{
			GameFlags.UI_BlockAquariumTap = true;

			renderer = new TutorialRenderer(Localization.GetText((int)StringID.Aquarium_Buddies_Customize_your_aquarium_by_tapping_this_button), true);
			ThisIndex = 1;
			SetPositionsOnRotate();
			Active = false;
			GameFlags.UI_BlockJournalTap = true;
		}

		public void UpdatIslandCustomization(float DeltaTime, Player player)
		{
			// Drawing and input handling start only once the player is waiting to cast; after
			// that, Active stays true.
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
				// Reasserted on every active frame and cleared only on dismissal.
				GameFlags.BlockCastingFromUpdatingOrRendering = true;
				renderer.UpdateTutorialRenderer(DeltaTime);

				if (player.player.touchinput.MultiTouchTapArray[0].X > 0 ||
					player.inputmap.ConfirmPressed)
				{
					// A tap dismisses only when the renderer reports it was already complete;
					// otherwise the tap is spent on this call.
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

		public void DrawIslandCustomization()
		{
			if (Active == true)
			{
				renderer.DrawTutorialRenderer(Position);
			}
		}

		/// <summary>
		/// Landscape uses (512,100) and portrait (200,100); the renderer re-lays itself out after
		/// the position is chosen.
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
