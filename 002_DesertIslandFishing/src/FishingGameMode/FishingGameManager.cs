/*
 * Runs the fishing game for one or two players each frame: the update method refreshes the shared
 * HUD for player one and then drives one GameControllerManager per player, and the draw method
 * draws those controllers before drawing the HUD on top. The second controller is used only while
 * GameFlags.TwoPlayerAreACtive is set.
 */
using DesertIslandFishing.FishingGameMode;
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.PlayerDir;
using TaldeVan;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using UI = DesertIslandFishing.GeneralUI;

namespace DesertIslandFishing.FishingGameMode
{
    class FishingGameManager
    {
        GameControllerManager[] gamecontrollermanager;

        public FishingGameManager(Player[] players)
        {
            // The array always has two slots, but the second slot is filled only when more than
            // one player is passed in; with one player it stays null.
            gamecontrollermanager = new GameControllerManager[2];
            gamecontrollermanager[0] = new GameControllerManager(players[0]);
            if (players.Length > 1)
            {
                gamecontrollermanager[1] = new GameControllerManager(players[1]);
            }
        }



        /// <summary>
        /// The HUD always follows player one. Each controller is updated in array order, so player
        /// one's game logic runs before player two's within a frame.
        /// </summary>
        public void UpdateDrawFishingGameManager(float DeltaTime, Player[] players, FishData fishdata,TaldeVanManager taldevanmanager)
        {
            GameStateManager.gamehudmanager.UpdateGameHudManager(DeltaTime, players[0]);
            //Update different game modes first...

            gamecontrollermanager[0].UpdateGameControllerManager(DeltaTime, players[0], fishdata,taldevanmanager,players[0]);

            if (GameFlags.TwoPlayerAreACtive)
            {
                // The second controller receives players[1] as its own player but players[0] as
                // the final argument, the same value the first controller gets there.
                gamecontrollermanager[1].UpdateGameControllerManager(DeltaTime, players[1], fishdata, taldevanmanager, players[0]);
            }

        }

        public void DrawFishingGameManager(SpriteBatch pointspritebatch, Player[] players)
        {
            gamecontrollermanager[0].DrawGameControllerManager(players[0]);

            if (GameFlags.TwoPlayerAreACtive)
            {
                gamecontrollermanager[1].DrawGameControllerManager(players[1]);
            }


            // The HUD is drawn after both controllers, so it appears above the fishing scenes.
            GameStateManager.gamehudmanager.DrawGameHudManager();

        }



    }
}
