/*
 * Shows the hook and the two bait slots through three HookScroller objects. Updates are skipped
 * while the hook/bait UI is blocked or a tutorial runs, but drawing only checks the block flag.
 * Layout is redone after a rotation or whenever a scroller reports a switch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Objects;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.Tutorials;

namespace DesertIslandFishing.GeneralUI.GameHUD.CurrentBaitHook
{
    class HookAndBaitDisplay
    {
        HookScroller hook;
        HookScroller bait;
        HookScroller bait2;


        public HookAndBaitDisplay(Player player)
        {
            hook = new HookScroller(InventorySlot.Hook, player);
            bait = new HookScroller(InventorySlot.BaitZero, player);
            bait2 = new HookScroller(InventorySlot.BaitOne, player);
           
        }

        public void UpdateHookAndBaitDisplay(Player player, float DeltaTime)
        {
            // Rotation layout runs before the block check, so positions stay current even while
            // hidden.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate(player);
            }
            if ((!GameFlags.UI_BlockDrawOfHookBait) && (!TutorialManager.TutorialIsActive))
            {
                // Each result is stored before the || below, so all three scrollers update every
                // frame instead of stopping at the first switch.
                bool _SwitchedHook = hook.UpdateHookScroller(player, DeltaTime);
                bool _SwitchedBait = bait.UpdateHookScroller(player, DeltaTime);
                bool _SwitchedBait2 = bait2.UpdateHookScroller(player, DeltaTime);

                if ((_SwitchedBait) || (_SwitchedHook) || (_SwitchedBait2))
                {
                    // A switch can change a scroller's content, so all three are re-laid out
                    // together.
                    SetPositionsOnRotate(player);
                }
            }
        }

        public void DrawHookAndBaitDisplay()
        {
            if (!GameFlags.UI_BlockDrawOfHookBait)
            {
                hook.DrawHookScroller();
                bait.DrawHookScroller();
                bait2.DrawHookScroller();
            }
        }

        public void SetPositionsOnRotate(Player player)
        {
            hook.SetPositionOnRotate(player);
            bait.SetPositionOnRotate(player);
            bait2.SetPositionOnRotate(player);
        }
    }
}
