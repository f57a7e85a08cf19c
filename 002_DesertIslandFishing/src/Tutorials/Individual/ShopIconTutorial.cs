/*
 * Keeps the shop icon locked and disabled until the player first reaches the WaitingToCasst
 * fishing state. It then unlocks the icon and calls TutorialManager.DeactivateTutorial. The flow
 * takes at least three updates: one to activate, one to move ThisIndex from 1 to 2, and one that
 * finds WaitingToCasst again and releases the flags. There is no message box, so the draw method
 * draws nothing.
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
    class ShopIconTutorial
    {
        int ThisIndex;
        Vector2 Position;
        internal static bool ShowShopIconArrow;
        bool Active;
        public ShopIconTutorial()
        {
            ThisIndex = 1;
            SetPositionsOnRotate();
            Active = false;
            // Stays blocked and disabled until step 2 sees WaitingToCasst.
            GameFlags.UI_BlockShopIconTap = true;
            GameFlags.UI_ShopIconEnabled = false;
        }
        public void UpdateShopIconTutorial(float DeltaTime, Player player)
        {
            if (Active == false)
            {
                if (player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst || player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst) { Active = true; return; }
                else { return; }
            }

            if (ThisIndex == 0)
            {
                ThisIndex = 2;
                SetPositionsOnRotate();
            }
            else if (ThisIndex == 1)
            {
                ThisIndex = 2;
                SetPositionsOnRotate();
            }
            else if (ThisIndex == 2)
            {
                if (player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst)
                {
                    TutorialManager.DeactivateTutorial(player);

                    GameFlags.UI_BlockShopIconTap = false;
                    GameFlags.UI_ShopIconEnabled = true;
                }
            }
            if (ThisIndex < 2)
            {
                player.ClearAllInput();
            }
            // Lowered on every update, so the arrow never stays raised while this tutorial runs.
            ShowShopIconArrow = false;
        }
        public void DrawShopIconTutorial()
        {
        }
        public void SetPositionsOnRotate()
        {
            // Landscape uses (512,100) and portrait uses (200,100).
            if (Orientation.IsLandscape == true)
            {
                Position = new Vector2(512, 100);
            }
            else
            {
                Position = new Vector2(200, 100);
            }
        }
    }
}
