/*
 * Bundles one hook for HooksManager. The HookMoverV2 holds the timing and position and draws the
 * line of dots. The HookItem is the hook sprite, drawn at the mover's current offset. The
 * EffectsWave plays the tap feedback. The manager calls the update each frame, calls TapNow when a
 * tap goes to this hook, draws it, and calls SetPositionsOnRotate on layout changes.
 */
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2.HookBalancer;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2
{
    class HookAndLine
    {
        public HookMoverV2 hookmover; 
        HookItem hook;
        EffectsWave effectsmanager;
     

        public HookAndLine( HookSpawnInfo hookSpawnInfo , Player player)
        {
            hookmover = new HookMoverV2(hookSpawnInfo, player);
            hook = new HookItem();
            effectsmanager = new EffectsWave();
        }


        /// <summary>
        /// Advances only the wave, leaving the hook and its timing frozen. HooksManager uses this
        /// while it waits to finish.
        /// </summary>
        public void SimpleUpdate(float DeltaTime)
        {
            effectsmanager.UpdateEffectsWave(DeltaTime);
        }

        public void UpdateHookAndLine(float DeltaTime , Player player, out bool ForceFail , ref float Redness)
        {
            hookmover.UpdateHookMoverV2(DeltaTime , out ForceFail, ref Redness);
            effectsmanager.UpdateEffectsWave(DeltaTime);
        }

        /// <summary>
        /// Inverts the mover's check, so true means that this tap should be processed.
        /// </summary>
        public bool SkipTapProtection()
        {
            return !hookmover.CheckSkipTap();
        }

        public HookTapAcuracy TapNow(out bool FOrceFail)
        {
           HookTapAcuracy Out = hookmover.TapNow(out FOrceFail);
           // The wave only starts for a real result, not for None, which a repeated tap returns.
           if (Out != HookTapAcuracy.None)
           {
               effectsmanager.StartWave( Out);
           }
           return Out;
        }

        /// <summary>
        /// The wave draws first and without SlideLerper. The line and then the hook sprite are
        /// drawn on top, both shifted by SlideLerper.
        /// </summary>
        public void DrawHookAndLine(Vector2 Position , Vector2 SlideLerper)
        {
            effectsmanager.DrawEffectsWave( Position );
            hookmover.DrawHookMoverV2(Position + SlideLerper);
            hook.DrawHookItem(Position + hookmover.Offset + SlideLerper);
        }

        public void SetPositionsOnRotate()
        {
            hook.SetPositionsOnRotate();
            hookmover.SetPositionOnRotate();
            effectsmanager.SetPositionsOnRotate();
        }
    }
}
