/*
 * Guides the player through getting expert bait in the tackle box shop. The constructor stocks the
 * shop, points arrows at the tackle box and locks the other HUD buttons. UpdateExpertBaitTutorial
 * then walks Step from 0 to 3, with each step waiting for a game condition and swapping in a new
 * message renderer: step 0 waits for the tackle view, step 1 for OpenShop.HasGotToDetailViewOfRod,
 * step 2 for the bait in slot BaitZero to read 8, and step 3 for a tap on the completed last
 * message. That tap calls Exit to undo the locks and deactivate the tutorial. Box placement
 * depends on Step, so SetPositionsOnRotate runs after every step change as well as on rotation.
 */
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.GeneralUI.GameHUD.CurrentBaitHook;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace DesertIslandFishing.Tutorials.Individual
{
    class ExpertBaitTutorial
    {
        TutorialRenderer renderer;
        Vector2 Position;
        int Step;
        bool Active;
        public ExpertBaitTutorial(Player player)
        {
            GameFlags.TackleBox_Shop_HasExpertBait = true;
            // Left false until step 3 sets it. Exit resets it to false again.
            UnlockBasicBait.BlockArrowOnBaitUse = false;
            GameFlags.ForceArrowOnTackleBox = true;
            GameFlags.TackleBox_Shop_HasBasicBait = true;
            GameFlags.ForceRecheckUI = true;
            renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Unlocks_BasicBait1), true);
            GameFlags.UI_BlockAquariumTap = true;
            GameFlags.UI_BlockFishMapTap = true;
            GameFlags.UI_BlockJournalTap = true;
            GameFlags.UI_BlockPalmPilotTap = true;
            GameFlags.UI_BlockHeroTap = true;
            GameFlags.BlockCastingFromUpdatingOrRendering = true;
            OpenShop.SHowTheArrowForOpenShop = true;
            // Cleared so that step 1 waits for a fresh visit to the detail view rather than one
            // from earlier play.
            OpenShop.HasGotToDetailViewOfRod = false;
            SetPositionsOnRotate();
            ShortCutButtonManager.CheckArrows = true;
            
        }
        public void UpdateExpertBaitTutorial(float DeltaTime, Player player)
        {
            if (Orientation.RotationFlippedThisFrame) { SetPositionsOnRotate(); }
            if (Active == false)
            {
                // Stays inactive until WaitingToCasst. Activation also sets BlockExitFromDevice,
                // which only Exit clears.
                if (player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst || player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst)
                {
                    Active = true;
                    GameFlags.BlockExitFromDevice = true;
                    return;
                }
                else
                {
                    return;
                }
            }
            renderer.UpdateTutorialRenderer(DeltaTime);
            // These are separate ifs, not else-ifs, so several steps can pass in one frame. For
            // example, if the tackle view is open and HasGotToDetailViewOfRod is already true,
            // Step goes from 0 to 2 in a single update.
            if (Step == 0)
            {
                if (Game1.gamestate == GAMESTATE.TackleView)
                {
                    Step = 1;
                    renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Unlocks_BasicBait2), true);
                    SetPositionsOnRotate();
                }
            }
            if (Step == 1)
            {
                if (OpenShop.HasGotToDetailViewOfRod)
                {
                    Step = 2;
                    renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Unlocks_BasicBait3V3), true);
                    SetPositionsOnRotate();
                }
            }
            if (Step == 2)
            {
                // Compares the bait selected in slot BaitZero against 8. This is the only check of
                // what the player equipped.
                if (player.inventory.hookinventory.GetSelectedBait(InventorySlot.BaitZero) == 8)
                {
                    // Step 3 turns on the device blackout and blocks the arrow on bait use before
                    // showing the closing message.
                    MobileDeviceFrame.DrawBlackOut = true;
                    Step = 3;
                    renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Unlocks_BasicBait4V2), true);
                    SetPositionsOnRotate();
                    UnlockBasicBait.BlockArrowOnBaitUse = true;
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
                // At step 3, input is cleared every frame after the tap check above, so the
                // closing message takes all taps.
                player.ClearAllInput();
            }

        }
        public void DrawExpertBaitTutorial()
        {
            if (Active)
            {
                renderer.DrawTutorialRenderer(Position);
            }
        }
        /// <summary>
        /// Releases the locks taken by the constructor and on activation, enables
        /// TVForAdsIsEnabled, forces the shop to exit, and only then deactivates the tutorial.
        /// </summary>
        private void Exit(Player player)
        {
            GameFlags.TVForAdsIsEnabled = true;
            UnlockBasicBait.BlockArrowOnBaitUse = false;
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
            // In landscape, step 0 sits at (400, 200 times the upward screen ratio).
            Position = new Vector2(512, 200 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            if (Orientation.IsLandscape) { Position.X = 400; }
            else
            {
                // Portrait X works out as 380r minus 180, where r is the reduction multiplier, so
                // r = 1 gives 200. Y is 40 plus 40 times the upward multiplier, which is 80 when
                // that multiplier is 1.
                Position.X = 200 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                float MagicNumber = 180;
                Position.X -= MagicNumber;
                Position.X += (MagicNumber * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);

                Position.Y = 80;
                Position.Y -= 40;
                Position.Y += (40 * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant);
            }
            // From step 1 on, the box moves lower. Landscape gives (500, 620 times the upward
            // ratio) and portrait gives (300r, 500), since the zero MagicNumber terms add nothing.
            if (Step >= 1)
            {
                Position = new Vector2(512, 620*Sengine.ScreenRatioUpwardsMultiplier.Y);
                if (Orientation.IsLandscape) { Position.X = 500; }
                else
                {
                    Position.X = 300 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                    float MagicNumber = 0;
                    Position.X -= MagicNumber ;
                    Position.X += (MagicNumber * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);

                    Position.Y = 500;
                    float MagicNumber2 = 0;
                    Position.Y -= MagicNumber2;
                    Position.Y += (MagicNumber2 * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant);
                }
            }
        }
    }
}
