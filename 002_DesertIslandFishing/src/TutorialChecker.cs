/*
 * Starts the first-cast tutorial on entering MenuSetUp, but only if no tutorial is active and the
 * player has not completed that one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using BrasaVel;
using TaldeVan;
using DesertIslandFishing.Tutorials;
using Microsoft.Xna.Framework.Input;

namespace DesertIslandFishing
{
    class TutorialChecker
    {
        /// <summary>
        /// Any other game state, or a tutorial that is already active, leaves everything unchanged.
        /// </summary>
        internal static void CheckForTutorial(GAMESTATE gamestate, Player player)
        {
            if (TutorialManager.activeTutorial == TutorialType.None)
            {
                if (gamestate == GAMESTATE.MenuSetUp
                    && !player.stats.HasThisTutorialBeenCompleted(TutorialType.CastForTheFirstTime))
                {
                    TutorialManager.ActivateTutorial(TutorialType.CastForTheFirstTime);
                }
            }
        }
    }
}
