/*
 * Runs the mini games section as a state machine held in microgame. Each game has a SetUp state
 * that does one-time work, such as building the game and, for some games, recording the start with
 * achievements. It then moves to its running state in the same call, so the game also updates on
 * that first frame. The menu's icon update can change microgame through ref. Because the game
 * blocks are checked after the menu block, a chosen game is set up and run in that same call.
 * Update returns true only when the home icon is pressed from the menu.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

using SEngine.Input;

using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.MicroGames
{
    class MicroGamesManager
    {
        HomeIcon homeicon;

        /// <summary>
        /// Starts as MenuSetUp. Each SetUp value is replaced by its running value before the update
        /// call that sees it returns.
        /// </summary>
        MicroGameType microgame;

        //games
        ExtraTerrestrial.ETGameManager etgamemanager;

        //main menu: 
        MicroGameIcons icons;

        MiniGame_Mouse.ClickSimulatorManager clickgame;

        MiniGame_AquaWorld.AquaWorldManager aquaworldgame;

        public MicroGamesManager(Player player)
        {
            microgame = MicroGameType.MenuSetUp;
            homeicon = new HomeIcon(player);
            SetPositionsOnRotate();
        }

        public bool UpdateMicroGamesManager(float DeltaTime, Player[] players, Vector2 Offset,DesertIslandFishing.HeroSelection.HeroInfo.BGroundPix Bg)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            if (microgame == MicroGameType.MenuSetUp || microgame == MicroGameType.Menu)
            {
                if (microgame == MicroGameType.MenuSetUp)
                {
                    microgame = MicroGameType.Menu;
                    // The icons are created here rather than in the constructor, so
                    // SetPositionsOnRotate runs again once they exist.
                    icons = new MicroGameIcons(players[0]);
                    SetPositionsOnRotate();
                }
                icons.UpdateMicroGameIcons(players[0], DeltaTime, Offset, ref microgame);

                if (homeicon.UpdateHomeIcon(players[0], DeltaTime, Vector2.Zero))
                {
                    return true;
                }
            }


            if (microgame == MicroGameType.ETSetUp || microgame == MicroGameType.ET)
            {
                if (microgame == MicroGameType.ETSetUp)
                {
                    players[0].playerachievements.JustStartedMiniGame(players[0]);
                    // Recolours the background object passed in by the caller before the ET game
                    // is built.
                    Bg.SetAllColours(ExtraTerrestrial.ETgame.ETData.BGBlue);
                    microgame = MicroGameType.ET;
                    etgamemanager = new DesertIslandFishing.ExtraTerrestrial.ETGameManager(players[0]);
                    SetPositionsOnRotate();
                }
                etgamemanager.UpdateETGameManager(DeltaTime, players[0], Offset);
            }


            if (microgame == MicroGameType.ClickSetUp || microgame == MicroGameType.ClickGame)
            {
                if (microgame == MicroGameType.ClickSetUp)
                {
                    players[0].playerachievements.JustStartedMiniGame(players[0]);
                    clickgame = new MiniGame_Mouse.ClickSimulatorManager(players[0]);
                    microgame = MicroGameType.ClickGame;
                    SetPositionsOnRotate();
                }
                clickgame.UpdateClickSimulatorManager(DeltaTime, players[0]);
            }

            if (microgame == MicroGameType.AquaWorldSetUp || microgame == MicroGameType.AquaWorld)
            {
                if (microgame == MicroGameType.AquaWorldSetUp)
                {
                    aquaworldgame = new MiniGame_AquaWorld.AquaWorldManager(players[0]);
                    microgame = MicroGameType.AquaWorld;
                }

                // AquaWorld is the only game given the whole players array; the other games use
                // players[0].
                aquaworldgame.UpdateAquaWorldManager(DeltaTime, players);
            }

            return false;
        }

        public void DrawMicroGamesManager(Vector2 Offset)
        {
            // Only running states draw anything. After any update the SetUp states have already
            // been replaced, so they have nothing to draw.
            if (microgame == MicroGameType.Menu)
            {
                homeicon.DrawHomeIcon(Offset);
                icons.DrawMicroGameIcons(Offset);
            }
            else if (microgame == MicroGameType.ET)
            {
                etgamemanager.DrawETGameManager(Offset);

            }
            else if (microgame == MicroGameType.ClickGame)
            {
                clickgame.DrawClickSimulatorManager(Offset);
            }
            else if (microgame == MicroGameType.AquaWorld)
            {
                aquaworldgame.DrawAquaWorldManager(Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            // The null checks let this run from the constructor before the menu icons or the click
            // game have been built.
            if (homeicon != null)
            {
                homeicon.SetPositionsOnRotate();

            }
            if (icons != null)
            {
                icons.SetPositionsOnRotate();
            }

            if (clickgame != null)
            {
                clickgame.SetPositionsOnRotate();
            }


        }
    }
}
