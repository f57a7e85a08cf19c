/*
 * Leads the player through the tackle box shop until bait slot zero holds bait 10. The constructor
 * adds basic bait to the shop, forces the tackle box arrow and blocks the other HUD taps and
 * casting. Once the fishing state reaches waiting to cast, Step advances on opening TackleView,
 * then on the rod detail flag shared with OpenShop, then on the bait check. Each step swaps in its
 * own message, and confirming the last one calls Exit.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.GameHUD;
using SEngine.Localization;
using CurrentBaitHook = DesertIslandFishing.GeneralUI.GameHUD.CurrentBaitHook;

namespace DesertIslandFishing.Tutorials.Individual
{
    class UnlockBasicBait
    {
        TutorialRenderer renderer;
        Microsoft.Xna.Framework.Vector2 Position;
        int Step;
        bool Active;
        /// <summary>
        /// Read outside this class; true from Step 3 until Exit.
        /// </summary>
        internal static bool BlockArrowOnBaitUse;
        public UnlockBasicBait()
        {
            BlockArrowOnBaitUse = false;
            GameFlags.ForceArrowOnTackleBox = true;
            GameFlags.TackleBox_Shop_HasBasicBait = true;
            GameFlags.ForceRecheckUI = true;
            renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(1661), true);
            GameFlags.UI_BlockAquariumTap = true;
            GameFlags.UI_BlockFishMapTap = true;
            GameFlags.UI_BlockJournalTap = true;
            GameFlags.UI_BlockPalmPilotTap = true;
            GameFlags.UI_BlockHeroTap = true;
            GameFlags.BlockCastingFromUpdatingOrRendering = true;
            // Reuses OpenShop's arrow flag so the tackle box arrow shows from the start.
            OpenShop.SHowTheArrowForOpenShop = true;
            SetPositionsOnRotate();
            ShortCutButtonManager.CheckArrows = true;
        }

        public void UpdateUnlockBasicBait(float DeltaTime, Player player)
        {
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
                    // Exit from the device is blocked only once the tutorial becomes active.
                    GameFlags.BlockExitFromDevice = true;
                }
            }
            else
            {
                renderer.UpdateTutorialRenderer(DeltaTime);



                // Steps are separate ifs, so several can pass in one frame; the TackleView check
                // is the only way out of Step 0.
                if (Step == 0)
                {
                    if (Game1.gamestate == GAMESTATE.TackleView)
                    {
                        Step = 1;
                        string text = SEngine.Localization.Localization.GetText(1662);
                        renderer = new TutorialRenderer(text, true);
                        SetPositionsOnRotate();
                    }
                }
                if (Step == 1)
                {
                    // The flag is only read here, never cleared, so if it is still set when Step 1
                    // begins, Step 2 follows in the same frame.
                    if (OpenShop.HasGotToDetailViewOfRod)
                    {
                        Step = 2;
                        string text = SEngine.Localization.Localization.GetText(1663);
                        renderer = new TutorialRenderer(text, true);
                        SetPositionsOnRotate();
                    }
                }
                if (Step == 2)
                {
                    // Compares the bait in slot BaitZero with 10; the message swap and blackout
                    // happen on the first frame it matches.
                    if (player.inventory.hookinventory.GetSelectedBait(CurrentBaitHook.InventorySlot.BaitZero) == 10)
                    {
                        MobileDeviceFrame.DrawBlackOut = true;
                        Step = 3;
                        string text = SEngine.Localization.Localization.GetText(1664);
                        renderer = new TutorialRenderer(text, true);
                        SetPositionsOnRotate();
                        BlockArrowOnBaitUse = true;
                    }
                }
                if (Step == 3)
                {
                    if (player.inputmap.ConfirmPressed || player.player.touchinput.MultiTouchTapArray[0].X > 0)
                    {
                        if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                        {
                            Exit(player);
                        }
                    }

                    // Swallows input during Step 3 so taps only reach the message.
                    player.ClearAllInput();
                }
            }
        }

        public void DrawUnlockBasicBait()
        {
            // Nothing draws before activation.
            if (Active)
            {
                renderer.DrawTutorialRenderer(Position);
            }
        }

        /// <summary>
        /// Lifts the blocks, including UI_BlockDrawOfHookBait, turns TVForAdsIsEnabled on and
        /// forces the shop closed.
        /// </summary>
        private void Exit(Player player)
        {
            GameFlags.TVForAdsIsEnabled = true;
            BlockArrowOnBaitUse = false;
            GameFlags.BlockCastingFromUpdatingOrRendering = false;
            GameFlags.UI_BlockAquariumTap = false;
            GameFlags.UI_BlockFishMapTap = false;
            GameFlags.UI_BlockJournalTap = false;
            GameFlags.UI_BlockPalmPilotTap = false;
            GameFlags.UI_BlockHeroTap = false;
            GameFlags.UI_BlockDrawOfHookBait = false;
            GameFlags.ForceExitShop = true;
            GameFlags.BlockExitFromDevice = false;
            TutorialManager.DeactivateTutorial(player);
        }

        public void SetPositionsOnRotate()
        {
            renderer.SetPositionsOnRotate();
            Position = new Microsoft.Xna.Framework.Vector2(512.0f, 200.0f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
            if (SEngine.Orientation.IsLandscape)
            {
                Position.X = 400.0f;
            }
            else
            {
                // Portrait Step 0 X = 200m - 180 + 180m = 380m - 180, with m the reduction
                // multiplier, so m of 1 gives 200.
                Position.X = 200.0f * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                float Port = 180.0f;
                Position.X -= Port;
                Position.X += Port * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                Position.Y = 80.0f;
                Position.Y -= 40.0f;
                Position.Y += 40.0f * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }

            // Steps 1 to 3 share one lower placement that overwrites the Step 0 values: Y is 560 ×
            // the upward multiplier in landscape and 450 in portrait.
            if (Step >= 1)
            {
                Position = new Microsoft.Xna.Framework.Vector2(512.0f, 560.0f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
                if (SEngine.Orientation.IsLandscape)
                {
                    Position.X = 500.0f;
                }
                else
                {
                    Position.X = 300.0f * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                    float Port = 0.0f;
                    Position.X -= Port;
                    Position.X += Port * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                    Position.Y = 450.0f;
                    float Porti = 00.0f;
                    Position.Y -= Porti;
                    Position.Y += Porti * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                }
            }
        }
    }
}
