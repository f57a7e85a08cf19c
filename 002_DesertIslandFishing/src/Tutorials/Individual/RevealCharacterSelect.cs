/*
 * Introduces hero selection. The constructor blocks the HUD taps and casting, enables hero select
 * and prepares one message. Once the fishing state reaches waiting to cast, the arrow is shown,
 * and the hero tap is unblocked when the message completes. Reaching the HeroSelection game state
 * ends the tutorial and lifts the blocks, with the tackle box tap released only if the OpenShop
 * tutorial is done.
 */
using DesertIslandFishing.FishingGameMode.GameController;
using SEngine.Localization;

namespace DesertIslandFishing.Tutorials.Individual
{
    class RevealCharacterSelect
    {
        TutorialRenderer renderer;
        Microsoft.Xna.Framework.Vector2 Position;
        bool Active = false;
        /// <summary>
        /// Read outside this class to draw the hero select arrow; set on every active frame until
        /// hero selection opens.
        /// </summary>
        internal static bool SHowTheArrowForHeroSelect = false;
        public RevealCharacterSelect()
        {
            GameFlags.UI_BlockFishMapTap = true;
            GameFlags.UI_BlockJournalTap = true;
            GameFlags.UI_BlockTackleBoxTap = true;
            GameFlags.UI_BlockHeroTap = true;
            GameFlags.UI_BlockPalmPilotTap = true;
            GameFlags.UI_HeroSelectEnabled = true;

            GameFlags.BlockCastingFromUpdatingOrRendering = true;
            GameFlags.ForceRecheckUI = true;
            string Text = SEngine.Localization.Localization.GetText(1500);
            renderer = new TutorialRenderer(Text, true);

            Active = false;

            SetPositionsOnRotate();
        }

        public void UpdateRevealCharacterSelect(float DeltaTime, Player player)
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
                }
            }
            else
            {


                SHowTheArrowForHeroSelect = true;
                renderer.UpdateTutorialRenderer(DeltaTime);
                // The hero tap stays blocked until the message has fully shown.
                if (renderer.CheckComplete())
                {
                    GameFlags.UI_BlockHeroTap = false;
                }
                // The tutorial ends on reaching the screen rather than on a tap: opening hero
                // selection is the completion condition.
                if (Game1.gamestate == GAMESTATE.HeroSelection)
                {
                    TutorialManager.DeactivateTutorial(player);
                    GameFlags.BlockCastingFromUpdatingOrRendering = false;
                    SHowTheArrowForHeroSelect = false;
                    GameFlags.UI_BlockFishMapTap = false;
                    GameFlags.UI_BlockJournalTap = false;
                    GameFlags.UI_BlockHeroTap = false;
                    if (player.stats.HasThisTutorialBeenCompleted(TutorialType.OpenShop))
                    {
                        GameFlags.UI_BlockTackleBoxTap = false;
                    }
                    GameFlags.ForceRecheckUI = true;
                }
            }
        }

        public void DrawRevealCharacterSelect()
        {
            renderer.DrawTutorialRenderer(Position);
        }

        /// <summary>
        /// Landscape uses (420, 250 × upward multiplier); portrait X = 240m - 250 + 250m = 490m -
        /// 250, so m of 1 gives 240 and 0.8 gives 142, then the box's right edge is kept within
        /// 780.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            renderer.SetPositionsOnRotate();
            Position = new Microsoft.Xna.Framework.Vector2(420.0f, 250.0f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);


            if (!SEngine.Orientation.IsLandscape)
            {
                Position = new Microsoft.Xna.Framework.Vector2(240.0f * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant, 250.0f);
                float port = 250.0f;
                Position.X -= port;
                Position.X += port * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

                if (renderer.GetTextBoxWidth() + Position.X > 780.0f)
                {
                    Position.X -= renderer.GetTextBoxWidth() + Position.X - 780.0f;
                }
            }

        }
    }
}
