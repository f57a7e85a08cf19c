/*
 * Drives a two-message tutorial that stays idle until the fishing state reaches Tindrag or
 * TindragSetUp. It then shows the first message while swallowing all input. On confirmation it
 * shows a second message placed lower and lets the cards through. Confirming the second message
 * ends the tutorial.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
/*
 * Tell player they have activated the tinder box
 */

namespace DesertIslandFishing.Tutorials.Individual
{
    class ACtivateTinderCard
    {
        TutorialRenderer renderer;
        bool Active;
        int Index;
        float YPos;

        /// <summary>
        /// Static so card code elsewhere can hold off while the first message is up. It is cleared
        /// when the second message appears.
        /// </summary>
        internal static bool BlockTheCards;
        Vector2 Position;
        public ACtivateTinderCard()
        {
            GameFlags.AlloTinderCards = true;
            this.renderer = new TutorialRenderer(Localization.GetText(1529), true);
            this.Active = false;
            this.Index = 0;
            BlockTheCards = true;
        }
        public void UpdateACtivateTinderCard(ref float DeltaTime, Player player)
        {
            if(Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
            if (Active == false)
            {
                {
                    if (player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.Tindrag || player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.TindragSetUp)
                    {
                        Active = true;
                        SetPositionsOnRotate();
                        return;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else
            {
                renderer.UpdateTutorialRenderer(DeltaTime);

				if (Index == 0)
				{
					{
						// A tap or confirm advances only when
						// TryToComplete_ReturnTrueIfAlradyComplete returns true for the current
						// message.
						if (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.ConfirmPressed == true)
						{
							if (renderer.TryToComplete_ReturnTrueIfAlradyComplete() == true)
							{
								Index++;
								renderer = new TutorialRenderer(Localization.GetText(1532), true);
								SetPositionsOnRotate();
								BlockTheCards = false;
								YPos = 600;
							}
						}
						// Input is cleared on every frame of the first message, so taps do not
						// reach the game behind it.
						player.ClearAllInput();
					}

				}
                else if (Index == 1)
                {
                    if (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.ConfirmPressed == true)
                    {
                        if (renderer.TryToComplete_ReturnTrueIfAlradyComplete() == true)
                        {
                            // The tackle box tap is unblocked only if the shop tutorial has also
                            // been completed.
                            GameFlags.CanRetryCatch = true;
                            TutorialManager.DeactivateTutorial(player);
                            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.OpenShop) == true)
                            {
                                GameFlags.UI_BlockTackleBoxTap = false;
                            }
                        }
                    }
                }
            }
        }
        public void DrawRevealACtivateTinderCard()
        {
            renderer.DrawTutorialRenderer(Position);
        }
        /// <summary>
        /// Positions depend on Index, so this runs again after Index changes. The second message
        /// sits lower; in portrait its X is 250 - 200 + 200 times the reduction multiplier, so a
        /// multiplier of 0.5 gives 150.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            YPos = 100;
            renderer.SetPositionsOnRotate();
            if (Orientation.IsLandscape == true)
            {
                Position = new Vector2(512, 100);
            }
            else
            {
                Position = new Vector2(200, YPos);
            }
            if (Index == 1)
            {
                YPos = 600;
                if (Orientation.IsLandscape == true)
                {
                    Position = new Vector2(320, YPos);
                }
                else
                {
                    Position = new Vector2(250, 580);
                    float ExtraJunk = 200;
                    Position.X -= ExtraJunk;
                    Position.X += ExtraJunk * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                }
            }
        }
    }

}
