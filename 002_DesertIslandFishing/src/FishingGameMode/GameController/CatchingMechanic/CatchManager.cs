/*
 * Wraps the catch bar for one hooked fish and adds a slide-in: a lerp from 1 to 0 gives a
 * horizontal draw offset that starts at 100 pixels and shrinks to 0. Updates pass through to
 * CatchBarManager, and its return value and its LineBreak and FishEscaped outputs are handed back
 * unchanged.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar;
using DesertIslandFishing.FishingGameMode.GameController.UI;
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic
{
    class CatchManager
    {

        CatchBarManager catchbarmanager;
        LerpHandler_Float lerper;

        public CatchManager(Player player, FishDrop fishdrop)
        {
            this.catchbarmanager = new CatchBarManager(player, fishdrop);
            this.lerper = new LerpHandler_Float();
            this.lerper.SetLerp(true, 1, 0, 4, false);
            // Lays the bar out for the current orientation straight away.
            this.SetPositionsONrotate();
        }

        public bool UpdateCatchManager(Player player, float DeltaTime, out bool LineBreak, UIManager uimanager, out bool FishEscaped)
        {
            // When the flag is set, the bar runs on GameFlags.ReferencedDeltaTime instead of the
            // caller's delta.
            if (GameFlags.CopyDeltaTimeForBar == true)
            {
                DeltaTime = GameFlags.ReferencedDeltaTime;
            }

            // Re-lays out the bar on the frame the screen rotation flips.
            if (Orientation.RotationFlippedThisFrame)
            {
                this.SetPositionsONrotate();
            }
            this.lerper.UpdateLerpHandler(DeltaTime);
            return this.catchbarmanager.UpdateCatchBarManager(player, DeltaTime, out LineBreak, uimanager, out FishEscaped);
        }

        public void DrawCatchManager()
        {
            this.catchbarmanager.DrawCatchBarManager(new Vector2(lerper.Value * 100, 0));
        }

        public void SetPositionsONrotate()
        {
            this.catchbarmanager.SetPositionsOnRotate();
        }

    }
}
