/*
 * Gives the mouse minigame's rewards screen a constructor and update, draw and rotate methods,
 * each with an empty body, so none of them has any effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.MiniGame_Mouse
{
    class RewardsScreen
    {
        public RewardsScreen(Player player)
        {
        }
        public void UpdateRewardsScreen()
        {
        }
        public void DrawRewardsScreen()
        {
        }
        public void SetPositionsOnRotate()
        {
        }
    }
}
