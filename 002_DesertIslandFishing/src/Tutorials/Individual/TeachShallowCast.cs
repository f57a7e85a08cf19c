/*
 * Runs the shallow-cast tutorial as a step sequence driven each frame by UpdateTeachShallowCast.
 * The constructor raises GameFlags that block progress out of casting, the cast cursor and cast
 * drawing, results and UI taps, and later steps lower them one by one. After a wait, step 0 shows
 * the cast instruction and step 1 shows movement help until the player lands a cast of depth 1 to
 * 4. Step 2 hides the message until a catch result, and step 3 waits for confirmation and then
 * deactivates the tutorial. While a message is shown, the game's delta time is zeroed through the
 * ref parameter.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.FishingGameMode.GameController;

namespace DesertIslandFishing.Tutorials.Individual
{
    class TeachShallowCast
    {
        int DisplayIndex;
        float Timer; //General Use

        TutorialRenderer renderer;

        bool Waiting;
        /// <summary>
        /// Set from outside; step 1 consumes it and swaps in the reset message.
        /// </summary>
        internal static bool PlayerScrewedUp;

        /// <summary>
        /// Used in step 1 to swallow input: WaitToReleaseFlag until the message is confirmed, and
        /// SecondaryFlag until the finger is lifted after a tap on an unfinished message.
        /// </summary>
        bool WaitToReleaseFlag;
        bool SecondaryFlag;

        Vector2 Position;

        /// <summary>
        /// Static flags read elsewhere; both change when the step 1 message completes.
        /// </summary>
        internal static bool IsOnFirstMessage_BlockControllerCast;

        internal static bool CopyDeltaTimeForController;

        public TeachShallowCast()
        {
            String Description = SEngine.Localization.Localization.GetText(TextID.TutorialActions_CastInstruction);
            this.renderer = new TutorialRenderer(Description, true);

            this.Waiting = true;

            this.DisplayIndex = 0;

            GameFlags.BlockProgressFromCastingStateForTutorial = true;
            GameFlags.BlocCursorInCastGame_HackForTutorial = true;

            GameFlags.HackBlockCastDraw = true;
            GameFlags.ForceCatchAndCoinUpdate = true;

            this.SetPositionsOnRotate();

            GameFlags.BlockResults = true;

            GameFlags.UI_BlockPalmPilotTap = true;
            GameFlags.UI_BlockFishMapTap = true;

            IsOnFirstMessage_BlockControllerCast = true;

            CopyDeltaTimeForController = false;
        }
        
        internal void UpdateTeachShallowCast(ref float DeltaTime, Player player)
        {
            GameFlags.LerpOffShortcutsDuringCastNow = true;

            if (Orientation.RotationFlippedThisFrame)
            {
                this.SetPositionsOnRotate();
            }

            if (Waiting == true)
            {
                Timer += DeltaTime;

                if (player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst && Game1.gamestate != GAMESTATE.FishMap)
                {
                    // Needs more than 0.5 seconds in the waiting-to-cast state outside the fish
                    // map; input is cleared until then.
                    if (Timer > 0.5f || (Timer > 0.5f && (player.inputmap.ConfirmPressed || player.player.touchinput.MultiTouchTapArray[0].X >= 0)))
                    {

                        this.Waiting = false;

                        GameFlags.UseRefDeltaTimeForHero = false; //Reset to get timers getting working again
                    }
                    else
                    {

                        player.inputmap.ClearAllInput(player);
                    }
                }
                // Input is also cleared on every waiting frame outside a catch result, including
                // the frame that ends the wait.
                if (player.livestats.getfishinggamestate() != FishGameState.CatchResult)
                {
                    player.inputmap.ClearAllInput(player);
                }
            }

            // Checked after the wait block, so the frame that ends the wait already runs step 0.
            // Timer is not reset, so step 0's 0.5-second gate is already passed.
            if (Waiting == false)
            {
                Timer += DeltaTime;

                if (DisplayIndex == 0) // First Display the message
                {
                    if (Timer > 0.5f)
                    {

                        if (player.inputmap.ConfirmPressed || player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                        {
                            // Advances only when the renderer reports its text already complete;
                            // otherwise the press is cleared so it cannot reach the cast game.
                            if (this.renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                            {
                                this.DisplayIndex += 1;
                                Timer = 0f;
                                WaitToReleaseFlag = true;

                                String Description = SEngine.Localization.Localization.GetText(TextID.TutorialActions_Move);

                                if (FlagSettings.UsingController)
                                    Description = SEngine.Localization.Localization.GetText(TextID.TutorialActions_Move_Controller);

                                this.renderer = new TutorialRenderer(Description, true);
                            }
                            else
                            {
                                player.inputmap.ClearAllInput(player); //Block the O button
                            }
                        }
                        else
                        {
                            player.inputmap.ClearAllInput(player); //Block the O button
                        }
                    }
                    else
                    {
                        player.inputmap.ClearAllInput(player); //Block the O button
                    }
                }
                else if (DisplayIndex == 1) 
                {
                    // Timer also grows at the top of the update and again below, so in this step
                    // it advances by three DeltaTimes per frame, and the 0.2 threshold passes
                    // after about 0.07 seconds of delta time.
                    Timer += DeltaTime;

                    if (Timer > 0.2f)
                    {
                        GameFlags.HackBlockCastDraw = false;
                    }
                                        
                    if (this.renderer.CheckComplete())
                    {
                        IsOnFirstMessage_BlockControllerCast = false;
                        CopyDeltaTimeForController = true;

                        GameFlags.BlocCursorInCastGame_HackForTutorial = false;
                    }

                    if (PlayerScrewedUp)
                    {
                        this.WaitToReleaseFlag = true;
                        PlayerScrewedUp = false;

                        String Description = SEngine.Localization.Localization.GetText(TextID.TutorialActions_Reset);
                        
                        if (FlagSettings.UsingController)
                            Description = SEngine.Localization.Localization.GetText(TextID.TutorialActions_Reset_Controller);

                        this.renderer = new TutorialRenderer(Description, true);

                        this.Timer = 0;
                    }

                    // A cast of depth 1 to 4 completes the lesson; depth 0, or 5 and above, leaves
                    // the player in this step.
                    if (player.livestats.CurrentDepth > 0 && player.livestats.CurrentDepth < 5)
                    {
                        GameFlags.BlockProgressFromCastingStateForTutorial = false;
                        DisplayIndex += 1;

                        GameFlags.UseRefDeltaTimeForHero = true; //So the Line gets some added Physics

                        String Description = SEngine.Localization.Localization.GetText(TextID.TutorialActions_Fish); ;

                        this.renderer = new TutorialRenderer(Description, true);

                        this.Timer = 0f;
                    }

                    Timer += DeltaTime;

                    if (Timer > 0.1f)
                    {
                        // The confirm check runs before input is cleared below, so the press is
                        // read on this frame and then hidden from the cast game.
                        if (player.inputmap.ConfirmPressed || player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                        {
                            if (this.renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                            {
                                this.WaitToReleaseFlag = false;
                                
                            }
                            else
                            {
                                this.SecondaryFlag = true;
                            }
                        }
                    }

                    if (WaitToReleaseFlag || SecondaryFlag)
                    {
                        // A negative touch X is taken as no touch, so SecondaryFlag clears only
                        // after the finger is released.
                        if (SecondaryFlag == true && player.player.touchinput.TouchLocation.X < 0)
                        {
                            this.SecondaryFlag = false;
                            this.WaitToReleaseFlag = false;
                         }
                        
                        player.inputmap.ClearAllInput(player); //Block the O button
                    }
                }
                else if (DisplayIndex == 2)
                {
                    // Step 2 neither draws nor updates the message and leaves DeltaTime alone, so
                    // play runs normally until a catch result.
                    if (player.livestats.getfishinggamestate() == FishGameState.CatchResult)
                    {
                        DisplayIndex += 1;
                        Timer = 0;
                    }
                }
                else if (DisplayIndex == 3)
                {
                    if (Timer > 0.5f)
                    {
                        if (player.inputmap.ConfirmPressed || player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                        {
                            if (this.renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                            {
                                GameFlags.UI_BlockPalmPilotTap = false;
                                GameFlags.UI_BlockFishMapTap = false;

                                TutorialManager.DeactivateTutorial(player);
                            }
                        }
                    }
                    // Input is cleared on every frame of this step, including the frame the
                    // tutorial is deactivated.
                    player.inputmap.ClearAllInput(player); //Block the O button
                }

                if (DisplayIndex != 2)
                {
                    this.renderer.UpdateTutorialRenderer(DeltaTime);
                    // Zeroing the ref delta pauses the caller's game time while a message is
                    // active.
                    DeltaTime = 0;
                }
            }
        }

        internal void DrawTeachShallowCast()
        {   
            if (Waiting == false && DisplayIndex != 2)
            {
                this.renderer.DrawTutorialRenderer(this.Position);
            }
        }

        internal void SetPositionsOnRotate()
        {
            Position = new Vector2(512, 200);

            if (!Orientation.IsLandscape)
            {
                float Rando = 100;
                // Portrait X moves from 210 toward 110 as the multiplier shrinks; for example,
                // multiplier 0.5 gives 110 + 50 = 160.
                Position = new Vector2(210 - Rando + (Rando * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant), 200);
            }
        }
    }
}
