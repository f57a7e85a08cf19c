/*
 * Explains the radar only to players who have caught the radar collection entry. At WaitingToCasst
 * it either activates and shows one message, or, if that entry was never caught, lifts its UI
 * blocks and sets TutorialManager.activeTutorial to None without showing anything. While active,
 * it blocks casting each frame and is dismissed by a tap or confirm once the renderer reports
 * complete.
 */
using SEngine;
using SEngine.Localization;
using DesertIslandFishing.FishingGameMode.GameController;

namespace DesertIslandFishing.Tutorials.Individual
{
	class RadarTutorial
	{
		private TutorialRenderer renderer;
		private int ThisIndex;
		private Microsoft.Xna.Framework.Vector2 Position;
		internal static bool ShowAquariumArrow;
		private bool Active;

		public RadarTutorial()
		{
			GameFlags.UI_BlockAquariumTap = true;

			renderer = new TutorialRenderer(Localization.GetText((int)StringID.Radar_First_on_reeling_Pause_your_reel_to_activate_it), true);
			ThisIndex = 1;
			SetPositionsOnRotate();
			Active = false;
			GameFlags.UI_BlockJournalTap = true;
		}

		public void UpdatRadarTutorial(float DeltaTime, Player player)
		{
			if (Active == false)
			{
				if (player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst ||
					player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst)
				{
					// The entry checked is at GameFlags.RadarIndex. The else branch ends the
					// tutorial directly rather than through DeactivateTutorial.
					if (player.collection.collectionentries[GameFlags.RadarIndex].HasBeenCaughtAtLeastOnce())
					{
						Active = true;
					}
					else
					{
						GameFlags.UI_BlockJournalTap = false;
						GameFlags.BlockCastingFromUpdatingOrRendering = false;
						GameFlags.UI_BlockAquariumTap = false;
						TutorialManager.activeTutorial = TutorialType.None;
					}
				}
			}
			else
			{
				// Reasserted on every active frame, so casting stays blocked until the dismissal
				// below clears it.
				GameFlags.BlockCastingFromUpdatingOrRendering = true;
				renderer.UpdateTutorialRenderer(DeltaTime);

				if (player.player.touchinput.MultiTouchTapArray[0].X > 0 ||
					player.inputmap.ConfirmPressed)
				{
					// The first tap may be spent on this call; the message closes only when the
					// renderer reports it was already complete.
					if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
					{
						ThisIndex++;
						GameFlags.UI_BlockAquariumTap = false;
						GameFlags.UI_BlockJournalTap = false;
						GameFlags.BlockCastingFromUpdatingOrRendering = false;
						TutorialManager.DeactivateTutorial(player);
					}
				}
			}
		}

		public void DrawRadarTutorial()
		{
			if (Active == true)
			{
				renderer.DrawTutorialRenderer(Position);
			}
		}

		/// <summary>
		/// Landscape uses (512,100) and portrait (200,100), set before the renderer re-lays itself
		/// out.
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
