/*
 * Runs the single-hook bite game. It draws a hook sprite at the offset that HookMovementController
 * produces. After the first 0.1 s, a tap or confirm press ends the game. The press counts as a
 * good bite if the sprite is visible and close enough to the centre for the selected hero. The
 * game also ends when the movement reports that it is done.
 */
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using Microsoft.Xna.Framework;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame
{
    class HookMover : GameObject
    {
        private HookMovementController hookmover;
        private float Distance;
        private float Delay;

        public HookMover(HookGameData hookgame, Player player , CatchCalculator.FishDrop fishdrop)
        {
            DrawRect = HookData.GetHookSize(hookgame.hooksize, false);
            SetDrawOriginToCentre();
            hookmover = new HookMovementController(hookgame, fishdrop);
            // Holds the bite tolerance: the largest distance from the centre that still counts as
            // a good bite.
            Distance = player.herocontainer.GetHookBiteTolleranceForSelectedHero();
            Delay = 0f;
        }

        public bool UpdateHookMover(float DeltaTime , Player player)
        {
            bool Finished = false;

            Delay += DeltaTime;

            // Any input during the first 0.1 s is ignored.
            if(Delay>0.1f)
            {
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0f || player.inputmap.ConfirmPressed)
                {
                    // fAlpha still holds last frame's value here, because it is refreshed after
                    // the movement update below. For example, with a tolerance of 20, a distance
                    // of 15 and an alpha of 0.5, the bite is good.
                    if (fAlpha > 0.1f && hookmover.DistanceFromHook <= Distance)
                    {
                        player.livestats.GoodBite = true;
                    }

                    // Any tap ends the game. A poor tap only skips setting GoodBite; it never
                    // clears it.
                    Finished = true;
                }
            }


            if (hookmover.UpdateHookMovementController(DeltaTime))
            {
                Finished = true;
            }

            fAlpha = hookmover.AlphaMult;
            return Finished;
        }

        public void DrawHookMover(Vector2 Position)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Position + hookmover.Offset);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(1f, false);
        }
    }
}
