/*
 * Runs a multi-message tutorial driven by the Index counter. Three messages appear in fishing,
 * then the player opens the journal from an arrow and reads a message inside it. Another message
 * shows on the level-up screen and a last one back in fishing or the menu, after which Exit
 * restores the UI. The constructor blocks saving, casting, exit from the device and the HUD taps;
 * stages lift the journal tap and the exit block when needed. Progress starts once the fishing
 * state is waiting to cast, and SetPositionsOnRotate reruns whenever the renderer is replaced,
 * because placement depends on both Index and the new text width.
 */
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using SEngine.Localization;
using System;

namespace DesertIslandFishing.Tutorials.Individual
{
    class LevelUpYourself
    {
        TutorialRenderer renderer;
        float Deltay;
        int Index;
        bool Active = false;
        /// <summary>
        /// Read outside this class to draw the journal arrow; true from Index 3 until the player
        /// leaves the journal at Index 5.
        /// </summary>
        internal static bool SHowTheArrowForJournalSelect = false;

        Microsoft.Xna.Framework.Vector2 Position;

        /// <summary>
        /// Turned off between messages so nothing draws while the player acts in the journal or on
        /// the level-up screen.
        /// </summary>
        bool MessageDRawEnabled;

        public LevelUpYourself()
        {
            GameFlags.BlockSave = true;
            MessageDRawEnabled = true;
            Active = false;
            GameFlags.UI_BlockFishMapTap = true;
            GameFlags.UI_BlockJournalTap = true;
            GameFlags.UI_BlockTackleBoxTap = true;
            GameFlags.UI_BlockPalmPilotTap = true;
            GameFlags.ForceRecheckUI = true;
            string Text =SEngine.Localization.Localization.GetText(428);
            renderer = new TutorialRenderer(Text, true);

            GameFlags.BlockCastingFromUpdatingOrRendering = true;
            GameFlags.BlockExitFromDevice = true;

            SetPositionsOnRotate();
        }

        public void UpdateLevelUpYourself(ref float DeltaTime, Player player)
        {

            // Until the fishing state first reaches waiting to cast, updates do nothing and
            // rotations are not tracked, though DrawLevelUpYourself already draws the first
            // message.
            if (!Active)
            {
                if (player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.WaitingToCasst ||
                player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.WaitingToCasst)
                {
                    Active = true;
                }
            }
            else
            {
                if (SEngine.Orientation.RotationFlippedThisFrame)
                {
                    SetPositionsOnRotate();
                }
                renderer.UpdateTutorialRenderer(DeltaTime);
                // Indexes 0 to 2 are the three opening messages; each advances only when
                // TryToComplete_ReturnTrueIfAlradyComplete returns true.
                if (Index < 3)
                {
                    #region Allow messages to advance

                    // Treats a non-negative X in the first tap slot as a tap; at Index 2 the check
                    // also runs without input once CheckComplete is true.
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || (Index == 2 && renderer.CheckComplete() || player.inputmap.ConfirmPressed))
                    {
                        if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                        {
                            Index++;
                            if (Index == 1)
                            {
                                string Text = SEngine.Localization.Localization.GetText(429);
                                renderer = new TutorialRenderer(Text, true);
                                SetPositionsOnRotate();
                            }
                            else if (Index == 2)
                            {
                                string Text = SEngine.Localization.Localization.GetText(430);
                                renderer = new TutorialRenderer(Text, true);
                                SetPositionsOnRotate();
                            }
                            else if (Index == 3)
                            {
                                // Index 3 waits for the player to open the journal: its tap is
                                // unblocked and the arrow raised.
                                GameFlags.UI_BlockJournalTap = false;
                                SHowTheArrowForJournalSelect = true;
                            }
                        }
                    }
                    #endregion
                }
                // Indexes 3 and 4 can both run in one frame: entering the journal moves to 4, and
                // the tap check follows at once against the new message.
                if (Game1.gamestate == GAMESTATE.Journal)
                {
                    if (Index == 3)
                    {
                        Index++;
                        string Text = SEngine.Localization.Localization.GetText(1646);
                        renderer = new TutorialRenderer(Text, true);
                        SetPositionsOnRotate();
                    }

                    if (Index == 4)
                    {
                        if (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.ConfirmPressed)
                        {
                            if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                            {
                                Index++;
                                MessageDRawEnabled = false;
                            }
                        }

                        // Clears input on every frame of Index 4 so taps go to the message, not to
                        // the journal under it.
                        player.ClearAllInput();
                    }
                }

                // Index 5 outside the journal allows exit from the device again, re-blocks the
                // journal tap and hides its arrow.
                if (Index == 5 && Game1.gamestate != GAMESTATE.Journal)
                {
                    GameFlags.BlockExitFromDevice = false;
                    GameFlags.UI_BlockJournalTap = true;
                    SHowTheArrowForJournalSelect = false;
                }
                // Reaching the level-up screen moves Index from 5 directly to 7 and shows the next
                // message.
                if (Index == 5 && Game1.gamestate == GAMESTATE.Levelup)
                {
                    MessageDRawEnabled = true;
                    renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(1648), true);
                    Index = 7;
                    SetPositionsOnRotate();
                }

                if (Index == 7)
                {
                    if (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.ConfirmPressed)
                    {
                        if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                        {
                            Index++;
                            MessageDRawEnabled = false;
                        }
                    }

                    // Swallows input during Index 7 so taps do not reach the level-up screen.
                    player.ClearAllInput();
                }

                if (Index == 8)
                {
                    // Index 8 waits for a return to fishing or the menu before the last message.
                    if (Game1.gamestate == GAMESTATE.FishingGame || Game1.gamestate == GAMESTATE.Menu)
                    {
                        string Text = SEngine.Localization.Localization.GetText(1647);
                        renderer = new TutorialRenderer(Text, true);
                        SetPositionsOnRotate();
                        Index++;
                        SHowTheArrowForJournalSelect = false;
                        MessageDRawEnabled = true;
                    }
                }
                if (Index == 9)
                {
                    if (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.ConfirmPressed)
                    {
                        if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                        {
                            Index++;
                            MessageDRawEnabled = false;
                            // Exit runs in the frame Index reaches 10; 10 matches no branch, so
                            // later updates do nothing.
                            Exit(player);
                        }
                    }

                    player.ClearAllInput();
                }
            }
        }

        /// <summary>
        /// Undoes the blocks from the constructor and the stages; the tackle box tap is released
        /// only if the OpenShop tutorial is completed, so it stays blocked until that one is done.
        /// </summary>
        private void Exit(Player player)
        {
            GameFlags.BlockSave = false;
            TutorialManager.DeactivateTutorial(player);
            GameFlags.BlockCastingFromUpdatingOrRendering = false;
            GameFlags.UI_BlockFishMapTap = false;
            GameFlags.UI_BlockJournalTap = false;
            GameFlags.UI_BlockHeroTap = false;
            GameFlags.UI_BlockPalmPilotTap = false;
            GameFlags.BlockPerfectHook = false;
            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.OpenShop))
            {
                GameFlags.UI_BlockTackleBoxTap = false;
            }

            GameFlags.ForceRecheckUI = true;
        }

        public void DrawLevelUpYourself()
        {
            if (MessageDRawEnabled)
            {
                renderer.DrawTutorialRenderer(Position);
            }
        }

        /// <summary>
        /// Picks the message box's top-left from orientation and Index, then moves it left so its
        /// right edge stays within a limit; it reads the current text width, so it must run after
        /// each renderer change.
        /// </summary>
        private void SetPositionsOnRotate()
        {
            renderer.SetPositionsOnRotate();
            Position = new Microsoft.Xna.Framework.Vector2(450.0f, 65.0f);
            if (!SEngine.Orientation.IsLandscape)
            {
                // Portrait scales X and caps the right edge at 800 (750 at Index 2); with
                // multiplier 1 and a 600-wide box, X 350 gives an edge of 950, so X moves back 150
                // to 200.
                Position = new Microsoft.Xna.Framework.Vector2(350.0f * SEngine.Sengine.ScreenRationReductionMultiplier.Y, 65.0f);
                float TempMaxTextBoxWidth = 800.0f;
                if (Index == 2)
                {
                    TempMaxTextBoxWidth = 750.0f;
                }

                if (renderer.GetTextBoxWidth() + Position.X > TempMaxTextBoxWidth)
                {
                    Position.X -= renderer.GetTextBoxWidth() + Position.X - TempMaxTextBoxWidth;
                }
            }

            if (Index == 7)
            {
                Position = new Microsoft.Xna.Framework.Vector2(400.0f, 130.0f);
                // Only the 80-unit part scales: Y = 130 - 80 + 80 × multiplier, so a multiplier of
                // 1 keeps 130 and 1.5 gives 170.
                float portY = 80.0f;
                Position.Y -= portY;
                Position.Y += portY * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

                if (!SEngine.Orientation.IsLandscape)
                {
                    Position = new Microsoft.Xna.Framework.Vector2(350.0f, 140.0f);
                    float port = 100.0f;
                    Position.Y -= port;
                    Position.Y += port * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                }
            }
            else
            {
                // Covers Index 4 to 6 here, since 7 took the branch above; the message drawn at
                // Index 4 sits over the journal.
                if (Index >= 4 && Index < 8)
                {
                    Position = new Microsoft.Xna.Framework.Vector2(300.0f, 280.0f);
                    float portY = 80.0f;
                    Position.Y -= portY;
                    Position.Y += portY * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

                    if (!SEngine.Orientation.IsLandscape)
                    {
                        Position = new Microsoft.Xna.Framework.Vector2(370.0f, 255.0f);
                        float port = 100.0f;
                        Position.Y -= port;
                        Position.Y += port * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                    }
                }
                else if (Index == 9)
                {
                    // The final message at Index 9 sits lower, at a base Y of 380 with the same
                    // scaled 80-unit part.
                    Position = new Microsoft.Xna.Framework.Vector2(300.0f, 380.0f);
                    float portY = 80.0f;
                    Position.Y -= portY;
                    Position.Y += portY * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

                    if (!SEngine.Orientation.IsLandscape)
                    {
                        Position = new Microsoft.Xna.Framework.Vector2(2000.0f, 355.0f);
                        float port = 100.0f;
                        Position.Y -= port;
                        Position.Y += port * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                    }
                }
            }

            // The final clamp applies in every case: a 400-wide box at X 700 would end at 1100, so
            // X drops to 600.
            if (renderer.GetTextBoxWidth() + Position.X > 1000.0f)
            {
                Position.X -= renderer.GetTextBoxWidth() + Position.X - 1000.0f;
            }
        }
    }
}
