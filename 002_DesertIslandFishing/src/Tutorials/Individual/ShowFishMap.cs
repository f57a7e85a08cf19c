/*
 * Teaches the fish map once it has been obtained. The constructor enables the map UI, marks
 * HasCaughtFishMap complete, and blocks casting, palm-pilot, journal and map taps. Nothing shows
 * until WaitingToCasst. Then fishmapstate steps through three stages: wait until Game1.gamestate
 * is FishMap, explain picking a region, then flash a special fish and explain tapping it. The last
 * tap closes the map, lifts most blocks, re-blocks map taps and deactivates the tutorial through
 * TutorialManager.
 */
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using DesertIslandFishing.FishingGameMode.GameController;

namespace DesertIslandFishing.Tutorials.Individual
{
	class ShowFishMap
	{
		private TutorialRenderer renderer;
		private Vector2 Position;
		private bool Active;
		/// <summary>
		/// Static; true from activation until the map is opened.
		/// </summary>
		internal static bool SHowTheArrowForFishMap;
		internal static bool CatchingFishMap;

		private FishMapTutorialStat fishmapstate;

		public ShowFishMap(Player player)
		{
			GameFlags.UI_FishMapEnabled = true;
			GameFlags.ForceRecheckUI = true;
			// Marked complete at construction, before any message has been seen.
			player.stats.SetTutorialComplete(TutorialType.HasCaughtFishMap);
			fishmapstate = FishMapTutorialStat.WaitingForPlayerToOpenMap;
			GameFlags.UI_BlockPalmPilotTap = true;
			GameFlags.UI_BlockJournalTap = true;
			string text = Localization.GetText((int)StringID.Well_done_You_got_the_fish_map_Tap_the_location_icon_in_the_bottom_right_corner_to_open_it);
			GameFlags.BlockCastingFromUpdatingOrRendering = true;
			GameFlags.UI_BlockFishMapTap = true;
			if(FlagSettings.UsingController)
				text = Localization.GetText((int)StringID.Well_done_You_got_the_fish_map_Press_the_L_BUMPER_to_open_it);
			renderer = new TutorialRenderer(text, true);
			// Replaced straight away by SetPositionsOnRotate.
			Position = new Vector2(512f, 200f);
			Active = false;
			SetPositionsOnRotate();
		}

		public void UpdateShowFishMap(float DeltaTime, Player player)
		{
			if (Orientation.RotationFlippedThisFrame)
				SetPositionsOnRotate();
			if (Active == false)
			{
				if (player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst ||
					player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst)
				{
					// Activation unblocks only the map tap. Casting stays blocked, and leaving the
					// device and navigating the map are blocked too.
					Active = true;
					GameFlags.UI_BlockFishMapTap = false;
					ShowFishMap.SHowTheArrowForFishMap = true;
					GameFlags.BlockExitFromDevice = true;
					GameFlags.BlockFishMapNavigation = true;
				}
			}
			else
			{
				renderer.UpdateTutorialRenderer(DeltaTime);
				if(fishmapstate == FishMapTutorialStat.WaitingForPlayerToOpenMap)
				{
					// Advances only when the game has actually switched to the fish map state.
					if (Game1.gamestate == GAMESTATE.FishMap)
					{
						ShowFishMap.SHowTheArrowForFishMap = false;
						fishmapstate = FishMapTutorialStat.ShowingMessage1;
						renderer = new TutorialRenderer(Localization.GetText((int)StringID.HowToUseFishMap_Tap_here_to_open_the_map_and_select_a_region_you_wish_to_fish_in_), true);
						// Re-layout is needed because leaving the first state moves the box to
						// (80,500).
						SetPositionsOnRotate();
					}
				}
				else if(fishmapstate == FishMapTutorialStat.ShowingMessage1)
				{
					if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f || player.inputmap.ConfirmPressed)
					{
						if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
						{
							renderer = new TutorialRenderer(Localization.GetText((int)StringID.HowToUseFishMap_If_the_fish_flickers_on_the_map_tap_it_to_view_its_aquarium_info_), true);
							// This renderer keeps the (80,500) position from the previous step.
							renderer.FullLeprOn();
							fishmapstate = FishMapTutorialStat.ShowingMessage2_FishFlashing;
							GameFlags.FlashSpecialFishForFishMapTutorial = true;
						}
					}
				}
				else if (fishmapstate == FishMapTutorialStat.ShowingMessage2_FishFlashing)
				{
					if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f || player.inputmap.ConfirmPressed)
					{
						if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
						{
							// Closes the map and lifts the save, casting, device-exit, navigation
							// and fish-flash flags, while map taps go back to blocked.
							GameFlags.ForceCLoseFishMap = true;
							GameFlags.BlockSave = false;
							GameFlags.BlockCastingFromUpdatingOrRendering = false;
							TutorialManager.DeactivateTutorial(player);
							GameFlags.BlockExitFromDevice = false;
							GameFlags.FlashSpecialFishForFishMapTutorial = false;
							GameFlags.BlockFishMapNavigation = false;
							GameFlags.UI_BlockFishMapTap = true;
						}
					}
				}
			}
		}

		public void DrawShowFishMap()
		{
			if (Active == true)
			{
				renderer.DrawTutorialRenderer(Position);
			}
		}

		/// <summary>
		/// The first state uses (200,100); every later state uses (80,500).
		/// </summary>
		private void SetPositionsOnRotate()
		{			
			renderer.SetPositionsOnRotate();

			if (fishmapstate == FishMapTutorialStat.WaitingForPlayerToOpenMap)
				Position = new Vector2(200f, 100f);
			else
				Position = new Vector2(80f, 500f);
		}
	}
}
