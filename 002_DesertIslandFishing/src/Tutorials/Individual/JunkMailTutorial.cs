/*
 * Drives the opening tutorial from the first message through a trip to TreasureIsland and back.
 * UpdateJunkMailTutorial re-applies the HUD and casting locks every frame, then moves Index
 * through a fixed chain: 0 and 1 show the intro and wait for a tap, 2 waits for the interstitial
 * state, 3 for the fishing game, 4 for arrival on TreasureIsland, 5 for leaving it, and 6 for a
 * final tap that calls Exit. DrawIt controls both whether the message updates and draws and
 * whether taps act on it. Saving stays blocked from construction until Exit.
 */
using System;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.FishingGameMode.GameController.CatchResults;
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.FishingGameMode;

namespace DesertIslandFishing.Tutorials.Individual
{
    class JunkMailTutorial
    {
        TutorialRenderer renderer;
        Vector2 Position;
        int Index;
        bool DrawIt;
        /// <summary>
        /// Static flag read by other code. This class only ever sets it to false.
        /// </summary>
        internal static bool showtutorialArrow;

        public JunkMailTutorial()
        {
            DrawIt = true;
            renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Tutorials_Intro1),true);
            SetPositionsOnRotate();
            GameFlags.UI_BlockJournalTap = true;
            showtutorialArrow = false;
            GameFlags.BlockSave = true;
        }

        public void UpdateJunkMailTutorial(float DeltaTime, Player player)
        {
            // These flags are set every frame, not once, so any code that clears them mid-tutorial
            // is overridden on the next update.
            GameFlags.UI_BlockJournalTap = true;
            GameFlags.UI_BlockFishMapTap = true;
            GameFlags.UI_BlockTackleBoxTap = true;
            GameFlags.UI_BlockHeroTap = true;
            GameFlags.UI_BlockPalmPilotTap = true;
            GameFlags.UI_BlockAquariumTap = true;
            GameFlags.UI_BlockDrawOfHookBait = true;
            GameFlags.UI_BlockAquariumTap = true;
            GameFlags.BlockCastingFromUpdatingOrRendering = true;
            if (Orientation.RotationFlippedThisFrame) { SetPositionsOnRotate(); }

            if (DrawIt)
            {
                renderer.UpdateTutorialRenderer(DeltaTime);
                
            }

            // Indexes 2 and 3 share one chain, but Index 4 has its own if. So the frame that
            // reaches 4 also checks the island straight away.
            if (Index == 2)
            {
                if (Game1.gamestate == GAMESTATE.Interstitial)
                {
                    Index++;
                    //advance to step 3,thats just a delay.
                    DrawIt = false;

                }
            }
            else if (Index == 3)
            {
                if (Game1.gamestate == GAMESTATE.FishingGame)
                {
                    Index++;
                    DrawIt = true;
                    renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Tutorials_EquipMe),true);
                    player.stats.SetToFX();
                    SetPositionsOnRotate();
                }
            }

            if (Index == 4)
            {
                if (GameFlags.GetIslandName() == WorldRenderer.Island.IslandName.TreasureIsland)
                {
                    Index++;
                    CatchButtons.DrawArrowOnLeftButton = false;
                    showtutorialArrow = false;
                    DrawIt = false;
                }
            }
            else if (Index == 5)
            {
                // While on TreasureIsland, casting is allowed, overriding the block set at the top
                // of this update. Leaving the island restores the block and moves to 6.
                GameFlags.BlockCastingFromUpdatingOrRendering = false;
                if (GameFlags.GetIslandName() != WorldRenderer.Island.IslandName.TreasureIsland)
                {
                    GameFlags.BlockCastingFromUpdatingOrRendering = true;
                    Index++;
                    // The step 6 message is built now but stays hidden. Step 6 shows it only when
                    // off TreasureIsland, which already holds, so it appears on the next frame.
                    renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(1678),true);
                    DrawIt = false;
                }
            }
            else if (Index == 6)
            {
                if (GameFlags.GetIslandName() != WorldRenderer.Island.IslandName.TreasureIsland)
                {
                    DrawIt = true;
                }
            }
            bool BlockInput = false;
            // At steps 2, 4 and 6, input is withheld from the game only until the current message
            // finishes. Steps 0 and 1 always withhold it, as the last line shows.
            if (Index == 2 || Index == 4 || Index == 6)
            {
                BlockInput = true;
                if(renderer.CheckComplete())
                {
                    BlockInput = false;
                }
            }

            if (DrawIt)
            {
                // Taps are read here, before input is cleared at the end, so the tutorial sees a
                // tap that later game code does not. A completed message at Index 0 or 1 moves to
                // 2 with the second intro and the left catch button arrow. A completed message at
                // 6 ends the tutorial.
                if (player.inputmap.ConfirmPressed || player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                    {
                        if (Index <= 1) { Index = 2;
                        renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Tutorials_Intro2),true);
                        CatchButtons.DrawArrowOnLeftButton = true;
                        }
                        if (Index == 6)
                        {
                            Exit(player);
                        }
                    }
                }
            }

            if (Index <= 1 || BlockInput) { player.ClearAllInput(); }
        }
        /// <summary>
        /// Undoes the locks and the save block that the constructor and update set, then
        /// deactivates the tutorial.
        /// </summary>
        private void Exit(Player player)
        {
            GameFlags.BlockCastingFromUpdatingOrRendering = false;
            GameFlags.BlockSave = false;
            TutorialManager.DeactivateTutorial(player);
            GameFlags.UI_BlockJournalTap = false;
            GameFlags.UI_BlockFishMapTap = false;
            GameFlags.UI_BlockTackleBoxTap = false;
            GameFlags.UI_BlockHeroTap = false;
            GameFlags.UI_BlockPalmPilotTap = false;
            GameFlags.UI_BlockAquariumTap = false;
            GameFlags.UI_BlockDrawOfHookBait = false;
            GameFlags.UI_BlockAquariumTap = false;
            GameFlags.BlockCastingFromUpdatingOrRendering = false;
            
        }
        public void DrawJunkMailTutorial()
        {
            if (DrawIt)
            {
                renderer.DrawTutorialRenderer(Position);
            }
        }
        public void SetPositionsOnRotate()
        {
            renderer.SetPositionsOnRotate();
            // Landscape uses (200,100). Portrait gives X = 55 plus 200r and Y = 35u, with r and u
            // the portrait multipliers, so (255, 35) when both are 1.
            Position = new Vector2(200, 100);
            if (Orientation.IsLandscape == false)
            {
                Position = new Vector2(255, 35);
                float MagicNumber = 200;
                Position.X -= MagicNumber;
                Position.X += (MagicNumber * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);
                Position.Y *= SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

            }
        }
    }
}
