/*
 * Runs a short guided step that introduces the aquarium. The constructor locks most HUD buttons
 * and features. UpdateAquariumIntroduction then advances ThisIndex each frame, and
 * DrawAquariumIntroduction draws the current message box. Nothing happens until the player's
 * fishing state reaches WaitingToCasst. After that, a tap or confirm on the completed first
 * message unlocks the aquarium button and raises ShowAquariumArrow. Entering the aquarium state
 * calls TutorialManager.DeactivateTutorial and restores every flag the constructor changed. All of
 * this lives in static GameFlags, so the constructor's settings stay in force until step 2 undoes
 * them.
 */
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.WorldRenderer;
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace DesertIslandFishing.Tutorials.Individual
{
    class AquariumIntroduction
    {
        TutorialRenderer renderer;
        int ThisIndex;
        Vector2 Position;
        /// <summary>
        /// Static so HUD code can read it without this instance. It is raised when step 2 begins
        /// and lowered once the next game state is AquariaumSetUp.
        /// </summary>
        internal static bool ShowAquariumArrow;
        bool Active;
        public AquariumIntroduction()
        {
            GameFlags.UI_BlockAquariumTap = true;
            renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Tutorials_AquariumIntro1), true);
            // Starts at step 1, so the first message shown is the one built just above.
            ThisIndex = 1;
            SetPositionsOnRotate();
            Active = false;
            TutorialManager.TutorialForceTriggerCounter = 0;
            GameFlags.UI_BlockPalmPilotTap = true;
            GameFlags.UI_BlockJournalTap = true;
            GameFlags.UI_BlockFishMapTap = true;
            GameFlags.UI_BlockHeroTap = true;
            GameFlags.UI_BlockTackleBoxTap = true;
            GameFlags.BlockCastingFromUpdatingOrRendering = true;

            GameFlags.UI_PalmPilotEnabled = false;
            GameFlags.ObjectiveSummaryIsEnabled = true;
            GameFlags.UI_JournalEnabled = false;
            GameFlags.UI_FishMapEnabled = false;
            GameFlags.UI_HeroSelectEnabled = false;
            GameFlags.UI_TackleBoxEnabled = false;
            
        }
        public void UpdateAquariumIntroduction(float DeltaTime, Player player)
        {
            if (Active == false)
            {
                // Waits for the fishing state to reach WaitingToCasst. The frame that turns Active
                // on returns at once, so the message only starts updating on the following frame.
                if (player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst || player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst) { Active = true; return; }
                else { return; }
            }
            renderer.UpdateTutorialRenderer(DeltaTime);

            if (ThisIndex == 0)
            {
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.ConfirmPressed)
                {
                    if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                    {
                        ThisIndex++;
                        renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Tutorials_AquariumIntro1), true);
                        SetPositionsOnRotate();
                    }
                }
            }
            else if (ThisIndex == 1)
            {
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.ConfirmPressed)
                {
                    // The step advances only when TryToComplete_ReturnTrueIfAlradyComplete returns
                    // true. On a false return the step stays put and the next tap tries again.
                    if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                    {
                        ThisIndex++;
                        GameFlags.UI_BlockAquariumTap = false;
                        GameFlags.UI_AQuariumEnabled = true;
                        renderer = new TutorialRenderer(SEngine.Localization.Localization.GetText(ReferenceIndex.Tutorials_AquariumIntro2), true);
                        ShowAquariumArrow = true;
                        SetPositionsOnRotate();
                    }
                }
            }
            else if (ThisIndex == 2)
            {
                // Step 2 ends only when the game enters the aquarium state. The release below
                // mirrors the constructor's flags one by one, so any flag added there must also be
                // reset here.
                if (Game1.gamestate == GAMESTATE.Aquarium)
                {
                    TutorialManager.DeactivateTutorial(player);
                    GameFlags.UI_BlockPalmPilotTap = false;
                    GameFlags.UI_BlockJournalTap = false;
                    GameFlags.UI_BlockFishMapTap = false;
                    GameFlags.UI_BlockHeroTap = false;
                    GameFlags.UI_BlockTackleBoxTap = false;
                    GameFlags.BlockCastingFromUpdatingOrRendering = false;

                    GameFlags.UI_PalmPilotEnabled = true;
                    GameFlags.ObjectiveSummaryIsEnabled = true;
                    GameFlags.UI_JournalEnabled = true;
                    GameFlags.UI_FishMapEnabled = true;
                    GameFlags.UI_HeroSelectEnabled = true;
                    GameFlags.UI_TackleBoxEnabled = true;
                }
            }
            // Before step 2, all player input is cleared after being read here, so taps drive only
            // the message. From step 2 on, input passes through so the player can tap the now
            // unlocked aquarium button.
            if (ThisIndex < 2)
            {
                player.ClearAllInput();
            }
            else
            {
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
                {
                    renderer.TryToComplete_ReturnTrueIfAlradyComplete();
                }
            }
            // Hides the arrow as soon as the aquarium setup state is queued as the next state,
            // before it becomes current.
            if(Game1.GetNextGameState() == GAMESTATE.AquariaumSetUp) { ShowAquariumArrow = false; }
        }
        public void DrawAquariumIntroduction()
        {
            if (Active)
            {
                renderer.DrawTutorialRenderer(Position);
            }
        }
        public void SetPositionsOnRotate()
        {
            // Landscape puts the box at (512,100) and portrait at (200,100). This method also
            // calls renderer.SetPositionsOnRotate, so renderer must be assigned before it runs, as
            // the constructor does.
            if (Orientation.IsLandscape == true)
            {
                Position = new Vector2(512, 100);
            }
            else
            {
                Position = new Vector2(200, 100);
            }
            renderer.SetPositionsOnRotate();
        }
    }
}
