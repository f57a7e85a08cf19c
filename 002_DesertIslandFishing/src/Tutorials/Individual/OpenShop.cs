/*
 * Guides the player through opening the tackle box shop, viewing a rod and buying it. It starts
 * once the fishing state reaches waiting to cast and a half-second delay has passed. The opening
 * message then leads to an unblocked tackle box tap with an arrow. Inside TackleView, a Step
 * counter swaps messages as the static flags HasGotToDetailViewOfRod and JustPurchased are raised
 * outside this class, and a final confirmed message calls Exit, which lifts the blocks and forces
 * the shop closed. Position depends on Step and the current text, so it is recomputed after each
 * message swap and on rotation.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.GameHUD;

namespace DesertIslandFishing.Tutorials.Individual
{
    class OpenShop
    {
        TutorialRenderer renderer;
        /// <summary>
        /// Seconds the opening message waits before taps or the shop stage are checked.
        /// </summary>
        const float TimeDelayToCheckComplete = 0.5f;
        float Deltay;
        /// <summary>
        /// Read outside this class to draw the tackle box arrow; set once the opening message is
        /// complete.
        /// </summary>
        internal static bool SHowTheArrowForOpenShop = false;
        bool Active = false;
        Microsoft.Xna.Framework.Vector2 Position;
        int Step = 0;
        /// <summary>
        /// Static so the shop screens can signal progress; reset in the constructor and cleared
        /// here whenever it is consumed.
        /// </summary>
        internal static bool HasGotToDetailViewOfRod;
        internal static bool JustPurchased = false;

        public OpenShop()
        {
            HasGotToDetailViewOfRod = false;
            JustPurchased = false;
            GameFlags.BlockSave = true;
            GameFlags.StartTackleBoxRevealTutorial();
            GameFlags.UI_BlockTackleBoxTap = true;

            string text = SEngine.Localization.Localization.GetText(427);

            renderer = new TutorialRenderer(text,true);
            Deltay = TimeDelayToCheckComplete;
            Active = false;

            Step = 0;

            SetPositionsOnRotate();
        }

        public void UpdateOpenShop(ref float DeltaTime, Player player)
        {
            // Runs before the Active check, so positions follow rotation even before the tutorial
            // starts.
            if (SEngine.Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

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
                renderer.UpdateTutorialRenderer(DeltaTime);
                // While the delay lasts, the rest of the update, including the TackleView stage,
                // is skipped.
                if (Deltay > 0)
                {
                    Deltay -= DeltaTime;
                    return;
                }
                else
                {
                    #region Step 0

                    // Runs on every frame after the delay, whatever Step is: once the message is
                    // complete the tackle box tap is unblocked and the arrow shown; before that, a
                    // tap tries to complete it.
                    if (renderer.CheckComplete())
                    {
                        GameFlags.UI_BlockTackleBoxTap = false;
                        SHowTheArrowForOpenShop = true;
                    }
                    else
                    {
                        // A non-negative X in the first tap slot counts as a tap here.
                        if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.ConfirmPressed)
                        {
                            renderer.TryToComplete_ReturnTrueIfAlradyComplete();
                        }
                    }

                    #endregion
                }

                if (Game1.gamestate == GAMESTATE.TackleView)
                {
                    #region Go through shop
                    // Steps are separate ifs and can cascade in one frame: if
                    // HasGotToDetailViewOfRod is already set when Step 1 begins, Step 2 follows at
                    // once.
                    if (Step == 0)
                    {
                        GameFlags.BlockExitFromDevice = true;
                        Step = 1;
                        // Two localized strings joined with a space make the first shop message.
                        string text = SEngine.Localization.Localization.GetText(1657) + " " +SEngine.Localization.Localization.GetText(431);
                        renderer = new TutorialRenderer(text, true);
                        SetPositionsOnRotate();
                    }
                    if (Step == 1 && HasGotToDetailViewOfRod)
                    {
                        Step = 2;
                        string text = SEngine.Localization.Localization.GetText(1658);
                        renderer = new TutorialRenderer(text, true);
                        SetPositionsOnRotate();
                        // Consumed here; Step 2 then waits on JustPurchased instead.
                        HasGotToDetailViewOfRod = false;
                    }
                    if (Step == 2 && JustPurchased)
                    {
                        string text = SEngine.Localization.Localization.GetText(1659);
                        renderer = new TutorialRenderer(text, true);
                        SetPositionsOnRotate();
                        HasGotToDetailViewOfRod = false;
                        Step++;
                        // Blackout is drawn from Step 3 on; the return skips the Step 3 block this
                        // frame, so input from the purchase frame is not checked against the new
                        // message.
                        MobileDeviceFrame.DrawBlackOut = true;
                        SetPositionsOnRotate();
                        return;
                    }
                    if (Step == 3)
                    {
                        // Exit from the device stays blocked through Step 3 until Exit lifts it,
                        // and ClearAllInput below stops taps reaching the shop.
                        GameFlags.BlockExitFromDevice = true;
                        //allow exit and then exit shop
                        if (player.player.touchinput.MultiTouchTapArray[0].X > 0 ||
                            player.inputmap.ConfirmPressed)
                        {
                            if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                            {
                                Step = 3;
                                Exit(player);
                            }
                        }

                        player.ClearAllInput();
                    }

                    #endregion
                }
            }
        }
        /// <summary>
        /// Releases the blocks, requests the shop close through ForceExitShop and turns CanBuySell
        /// on.
        /// </summary>
        private void Exit(Player player)
        {

            GameFlags.BlockSave = false;
            GameFlags.UI_BlockFishMapTap = false;
            GameFlags.UI_BlockJournalTap = false;
            GameFlags.UI_BlockPalmPilotTap = false;
            GameFlags.UI_BlockHeroTap = false;


            TutorialManager.DeactivateTutorial(player);
            GameFlags.BlockCastingFromUpdatingOrRendering = false;
            GameFlags.ForceExitShop = true;
            GameFlags.BlockExitFromDevice = false;
            GameFlags.UI_BlockTackleBoxTap = false;
            GameFlags.CanBuySell = true;
        }

        public void DrawOpenShop()
        {
            renderer.DrawTutorialRenderer(Position);
        }

        /// <summary>
        /// Step 3 has no branch, so it keeps the position set for Step 2 and only the width clamp
        /// reruns.
        /// </summary>
        private void SetPositionsOnRotate()
        {
            renderer.SetPositionsOnRotate();
            if (Step == 0)
            {
                Position = new Microsoft.Xna.Framework.Vector2(512.0f, 200.0f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
                if (SEngine.Orientation.IsLandscape)
                {
                    Position.X = 400.0f;
                }
                else
                {
                    // Portrait X for Step 0 is 200m - 90 + 90m = 290m - 90, with m the reduction
                    // multiplier, so m of 1 gives 200; Y is 80 - 40 + 40 × the upward multiplier.
                    Position.X = 200.0f * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                    float Port = 90.0f;
                    Position.X -= Port;
                    Position.X += Port * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                    Position.Y = 80.0f;
                    Position.Y -= 40.0f;
                    Position.Y += 40.0f * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                }
            }
            else if (Step == 1)
            {
                Position = new Microsoft.Xna.Framework.Vector2(512.0f, 200.0f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
                if (SEngine.Orientation.IsLandscape)
                {
                    Position.X = 280.0f;
                    Position.Y = 250.0f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
                }
                else
                {
                    Position.X = 380.0f;
                    float portX = 300.0f;
                    Position.X -= portX;
                    // Portrait Step 1 X is 380 - 300 + 300 × the upward multiplier, so 1 keeps
                    // 380, and Y ends at 200.
                    Position.X += portX * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                    Position.Y = 200f;
                    float portY = 0.0f;
                    Position.Y -= portY;
                    Position.Y += portY * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                }
            }
            else if (Step == 2)
            {
                Position = new Microsoft.Xna.Framework.Vector2(512.0f, 200.0f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);

                if (SEngine.Orientation.IsLandscape)
                {
                    Position.X = 320.0f;
                    Position.Y = 250.0f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
                }
                else
                {
                    Position.X = 380.0f;
                    float portX = 400.0f;
                    Position.X -= portX;
                    Position.X += portX * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                    Position.Y = 200f;
                    float portY = 0.0f;
                    Position.Y -= portY;
                    Position.Y += portY * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                }
            }

            // The right-edge limit is 800 for Step 0 and 1000 otherwise; in landscape Step 0, X
            // 400 with a 500-wide box ends at 900, so X becomes 300.
            float MaximumAllowedTextWidth = 1000.0f;

            if (Step == 0)
            {
                MaximumAllowedTextWidth = 800.0f;
            }

            if (Position.X + renderer.GetTextBoxWidth() > MaximumAllowedTextWidth)
            {
                Position.X -= Position.X + renderer.GetTextBoxWidth() - MaximumAllowedTextWidth;
            }
        }
    }
}
