/*
 * Counts down one second and then returns true on that frame and on every frame after.
 * HooksManager uses it for PlusFour hooks, where it replaces the whole tap game. Its draw method
 * is empty.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2
{
    class AutoCatch
    {
        float AutoTimer;

        public AutoCatch()
        {
            AutoTimer = 1f;
        }

        public bool UpdateAutoCatch(float DeltaTime)
        {
            AutoTimer -= DeltaTime;

            if (AutoTimer <= 0f)
            {
                return true;
            }

            return false;
        }
        public void DrawAutoCatch()
        {

        }
    }
}
