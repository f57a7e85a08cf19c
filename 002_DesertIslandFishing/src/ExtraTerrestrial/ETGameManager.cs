/*
 * Runs the mini-game as a loop of title screen, play and game over. Each stage has a setup mode
 * that builds its manager and a running mode that updates it. The stage blocks are checked in
 * order and setup modes advance within the same update, so a finished title starts play and a
 * death opens the game-over screen in the frame they happen. After any update the mode is never a
 * setup mode, so drawing and rotation only handle the three running modes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

using SEngine;
using DesertIslandFishing.ExtraTerrestrial.ETTitle;
using DesertIslandFishing.ExtraTerrestrial.ETGameOver;
using DesertIslandFishing.ExtraTerrestrial.ETgame;
using DesertIslandFishing.Audio;
namespace DesertIslandFishing.ExtraTerrestrial
{
    class ETGameManager
    {
        enum ETMode
        {
            PressStartSetUp,
            PressSTart,
            PlayingSetUp,
            Playing,
            GameOverSetUp,
            GameOver,
        }
        ETMode etmode;

        /// <summary>
        /// Set when the game-over screen is dismissed. It is applied at the start of the next
        /// update and sends the game back to title setup.
        /// </summary>
        bool RestartNextFrame;
        ETTitleSCreenManager titlescreen;
        ETGameOverManager gameover;
        ETGamePlayManager gameplaymanager;


        public ETGameManager(Player player)
        {
            // Notifies player.exlaims that this game started, then fades the current music out.
            player.exlaims.StartedETFGame(player);
            etmode = ETMode.PressStartSetUp;
            MusicManager.BeginFadeOut(0.3f, SongTitle.None);
            SetPositionsOnRotate();

        }
        public void UpdateETGameManager(float DeltaTime,Player player ,Vector2 Offset)
        {

            // Rotation is handled first so the managers are resized before they update this frame.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
            if (RestartNextFrame)
            {
                etmode = ETMode.PressStartSetUp;
                RestartNextFrame = false;
            }
            if (etmode == ETMode.PressStartSetUp || etmode == ETMode.PressSTart)
            {

                if (etmode == ETMode.PressStartSetUp)
                {
                    titlescreen = new ETTitleSCreenManager();
                    etmode = ETMode.PressSTart;

                    SetPositionsOnRotate();
                }
                // On a true result, play setup runs in the block below during this same frame.
                if(titlescreen.pdateETTitleSCreenManager(DeltaTime,player, Offset) == true)
                {
                    etmode = ETMode.PlayingSetUp;
                }
            }
            if (etmode == ETMode.PlayingSetUp || etmode == ETMode.Playing)
            {
                if (etmode == ETMode.PlayingSetUp)
                {
                    // Starting play begins the theme, and a new ETGamePlayManager resets the
                    // character, the camera and the world.
                    MusicManager.playsong(SongTitle.ETTheme, player, ref Game1.MusicMngr, true);
                    etmode = ETMode.Playing;
                    gameplaymanager = new ETGamePlayManager(player);

                    SetPositionsOnRotate();
                }

                // True means the character died: the death sound plays, the music fades, and
                // game-over setup runs below in this same frame.
                if (gameplaymanager.UpdateETGamePlayManager(player, Offset, DeltaTime) == true)
                {
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.ETDie);   
                    MusicManager.BeginFadeOut(0.3f, SongTitle.None);
                    etmode = ETMode.GameOverSetUp;
                }


            }
            if (etmode == ETMode.GameOverSetUp || etmode == ETMode.GameOver)
            {
                if (etmode == ETMode.GameOverSetUp)
                {
                    etmode = ETMode.GameOver;
                    gameover = new ETGameOverManager();

                    SetPositionsOnRotate();
                }

                // Dismissal is deferred to the next frame through RestartNextFrame.
                if (gameover.UpdateETGameOverManager(player, DeltaTime) == true)
                {
                    RestartNextFrame = true;
                }
            }
            
        }

        public void DrawETGameManager(Vector2 Offset)
        {
                // In game over, the play scene is drawn beneath the game-over sprite; it is no
                // longer updated in that mode.
                switch (etmode)
                {
                    case ETMode.PressSTart:
                        titlescreen.DrawETTitleSCreenManager(Offset);
                        break;
                    case ETMode.Playing:
                        gameplaymanager.DrawETGamePlayManager(Offset);
                        break;
                    case ETMode.GameOver:
                        gameplaymanager.DrawETGamePlayManager(Offset);
                        gameover.DrawETGameOverManager(Offset);
                        break;


                }
        }

        /// <summary>
        /// Forwards the rotation to the managers the current mode draws; in a setup mode no case
        /// matches.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            switch (etmode)
            {
                case ETMode.PressSTart:
                    titlescreen.SetPositionsOnRotate();
                    break;
                case ETMode.Playing:
                    gameplaymanager.SetPositionsOnRotate();
                    break;
                case ETMode.GameOver:
                    gameover.SetPositionsOnRotate();
                    gameplaymanager.SetPositionsOnRotate();
                    break;

            }
        }
    }
    

    
}
