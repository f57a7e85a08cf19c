/*
 * Shows the tap-to-start screen and decides when to leave it for the fishing game. Each frame it
 * updates the HUD, checks for a start input, then advances the tap text and the offset lerper.
 * Once an exit has started, the state switches to FishingGameSetUp when the tap text's lerp passes
 * 290 or the shallow-cast tutorial is active.
 */
using DesertIslandFishing.WorldRenderer;
using DesertIslandFishing.WorldRenderer.Sky;
using DesertIslandFishing.Game.World.Ocean;
using DesertIslandFishing.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.WorldRenderer.Island;
using SEngine;
using UI = DesertIslandFishing.GeneralUI;

namespace DesertIslandFishing.Menu
{
    class MenuManager
    {
        TapToStart taptext;
        LerpHandler_Float lerper;



        Vector2 Offset;

        /// <summary>
        /// Set by StartExit and never cleared here, so once exiting the start-input check is
        /// skipped for good.
        /// </summary>
        bool Exiting;
        /// <summary>
        /// Only the start-input path sets this. Calling StartExit on its own slides the tap text
        /// away but never changes the game state from here.
        /// </summary>
        bool IsExitingToGame;


        public MenuManager()
        {
            lerper = new LerpHandler_Float();
            taptext = new TapToStart();
            IsExitingToGame = false;
        }



        public void StartExit()
        {
            Exiting = true;
            taptext.LerpOff();
        }



        public void UpdateMenuManager(Player player, float DeltaTime)
        {
            GameStateManager.gamehudmanager.UpdateGameHudManager(DeltaTime, player);




            if (!Exiting)
            {
                // Start input is ignored while the HUD shortcut manager is switching state.
                if (!GeneralUI.GameHUD.GameHudManager.ShortCutManagerIsSwitchingState)
                {
                    // Any of three inputs starts the exit: a first tap with X above zero, the HUD
                    // reporting an exit started this frame, or the raw left stick pushed down past
                    // -0.2.
                    if (player.player.touchinput.MultiTouchTapArray[0].X > 0 ||
                        GeneralUI.GameHUD.GameHudManager.StartedExitThisFrame || player.inputmap.LStick_Unfiltered.Y < -.2f)
                    {
                        StartExit();
                        IsExitingToGame = true;
                    }
                }
            }

            taptext.UpdateTapToStart(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
            // Only the horizontal component comes from the lerper, so the tap text can only be
            // shifted sideways.
            Offset = new Vector2(lerper.Value, 0f);


            if (Exiting)
            {
                // This is checked every frame while exiting, so the state is set again on each
                // frame the condition holds.
                if (taptext.lerper.Value > 290f || Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.TeachShallowCast)
                {
                    if (IsExitingToGame)
                    {
                        Game1.gamestate = GAMESTATE.FishingGameSetUp;
                    }
                }
            }
        }

        public void DrawMenuManager()
        {
            taptext.DrawTapToStart(Offset);
            GameStateManager.gamehudmanager.DrawGameHudManager();
        }


    }
}
