/*
 * Shows two intro messages, steps aside while the give-item screen and an advert run, then shows a
 * closing message chosen by how the advert ended. Index advances on taps at 0, 1 and 4, and on
 * game state at 2 and 3. Step 3 also needs WatchingAdvertNow, which is set from outside, to be
 * Cancelled or Completed. A cancelled advert gets the alternate message plus a BuyThisThing call
 * for default fish flakes, and the player is saved only when that call returns true. ClearInput
 * keeps taps away from the game whenever a message is on screen.
 */
using System;
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.FishingGameMode.GameController;
using SEngine;

namespace DesertIslandFishing.Tutorials.Individual
{
    class VideoTutorial
    {
        TutorialRenderer renderer;
        Vector2 Position;
        int Index;
        bool DrawThis;
        bool ClearInput;
        /// <summary>
        /// Static so outside code can report the advert result here. It starts as None, which keeps
        /// step 3 waiting.
        /// </summary>
        internal static SpringAdvert.AdvertResult WatchingAdvertNow = SpringAdvert.AdvertResult.None;
        public VideoTutorial()
        {
            renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Tutorials_Intro3),true);
            DrawThis = true;
            ClearInput = true;
            SetPositionsOnRotate();
        }
        public void UpdateVideoTutorial(Player player, float DeltaTime)
        {
            if (Orientation.RotationFlippedThisFrame) { SetPositionsOnRotate(); }

                renderer.UpdateTutorialRenderer(DeltaTime);

                // The tap check runs every frame, even while the box is hidden. It only moves
                // Index at 0, 1 and 4.
                if (player.inputmap.ConfirmPressed || player.player.touchinput.MultiTouchTapArray[0].X > 0)
                {
                    if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                    {
                        if (Index == 0)
                        {
                            Index++;
                            renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Tutorials_Intro4),true);
                            SetPositionsOnRotate();
                        }
                        else if (Index == 1)
                        {
                            // Hides the box and lets input through, so the player can use the game
                            // while steps 2 and 3 wait.
                            DrawThis = false;
                            ClearInput = false;
                            Index++;
                        }
                        else if (Index == 4)
                        {
                            ClearInput = true;
                            Index++;
                            // Index goes to 5, which no branch handles, so later taps change
                            // nothing.
                            TutorialManager.DeactivateTutorial(player);
                            
                        }
                    }
                }

                if (Index == 2)
                {
                    // Step 2 waits for the give-item state, and step 3 then waits for the fishing
                    // game plus an advert result.
                    if (Game1.gamestate == GAMESTATE.GiveItem)
                    {
                        Index = 3;
                    }
                }
                if(Index == 3)
                {
                    if (Game1.gamestate == GAMESTATE.FishingGame)
                    {
                        if (WatchingAdvertNow == SpringAdvert.AdvertResult.Cancelled || WatchingAdvertNow == SpringAdvert.AdvertResult.Completed)
                        {
                            ClearInput = true;
                            DrawThis = true;
                            Index++;
                            if (WatchingAdvertNow == SpringAdvert.AdvertResult.Completed)
                            {
                                renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Tutorials_Intro5),true);
                            }
                            else
                            {
                                renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Tutorials_IntroAlt),true);
                                // Passes DefaultBait_FishFlakes, 200 and true to BuyThisThing. The
                                // player is saved only when the call returns true.
                                if (player.inventory.hookinventory.BuyThisThing(GameFlags.DefaultBait_FishFlakes, 200, true, player))
                                {
                                    player.SaveThisPlayer(false, false, false);
                                }
                            }
                            SetPositionsOnRotate();
                        }
                    }
                }

                // ClearInput starts true, so input is swallowed at steps 0 and 1 and again from
                // step 4 on.
                if (Index == 0 || ClearInput) { player.ClearAllInput(); }
        }
        public void DrawJunkMailTutorial()
        {
            if (DrawThis)
            {
                renderer.DrawTutorialRenderer(Position);
            }
        }
        public void SetPositionsOnRotate()
        {
            renderer.SetPositionsOnRotate();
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
