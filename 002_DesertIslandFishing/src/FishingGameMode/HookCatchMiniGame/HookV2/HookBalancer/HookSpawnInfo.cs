/*
 * Holds one hook's spawn data: its angle in degrees, a fixed 0.2 s delay before it spawns, and a
 * pulse time chosen at random between 0.5 and 1.5 s.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2.HookBalancer
{
    class HookSpawnInfo
    {
        public float DelayBeforeSPawn;
        public float PulseTime;
        public int Degrees;
        public float PerfectTime;
        public HookSpawnInfo(int angle)
        {
            Degrees = angle;
            DelayBeforeSPawn = 0.2f;
            PulseTime =MathStuff.getRandomFloat(0.5f ,1.5f , Game1.Rnd);
        }

        /// <summary>
        /// The hit time is the spawn delay plus the pulse time. For example, 0.2 + 1.0 gives 1.2 s.
        /// </summary>
        public float GetHitTime()
        {
            return DelayBeforeSPawn + PulseTime;
        }
    }
}
