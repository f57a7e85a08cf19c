/*
 * Drives one hook's movement each frame. The Accelerator first scales the frame time, and the
 * linear movement then advances by that scaled time. The controller then copies out the movement's
 * offset, alpha and distance from the centre for HookMover to read.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookBehaviors_;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame
{
    class HookMovementController
    {
        public Vector2 Offset;
        public float DistanceFromHook;
        Hook_LinearMovement linearmovement;
        public float AlphaMult;
        Accelerator accelerator;

        public HookMovementController(HookGameData hookgame, CatchCalculator.FishDrop fishdrop)
        {
            // Each hook gets a random start delay between 0.8 and 2 seconds.
            float Delay = MathStuff.getRandomFloat(0.8f, 2f, Game1.Rnd);
            linearmovement = new Hook_LinearMovement(Delay, hookgame , fishdrop);
            accelerator = new Accelerator(hookgame.AccelerationTimer, hookgame.AccelerationValue, hookgame.HasAcceleration);
        }

        public bool UpdateHookMovementController(float DeltaTime)
        {
            // DeltaTime is passed by ref, so the linear movement receives the accelerated time.
            accelerator.UpdateAccelerator(ref DeltaTime);
            bool OUt = linearmovement.UpdateHook_LinearMovement(DeltaTime);
            AlphaMult = linearmovement.AlphaModifier;
            
            Offset = linearmovement.ThisOffset;
            // This is the hook's distance from the centre, which HookMover compares against the
            // hero's bite tolerance.
            DistanceFromHook = Offset.Length();
            // Returns the linear movement's own result, which HookMover treats as the end of the
            // game.
            return OUt;
        }
    }
}
