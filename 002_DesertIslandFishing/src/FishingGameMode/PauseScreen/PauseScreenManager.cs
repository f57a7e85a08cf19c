/*
 * Runs the pause overlay: while unpaused it watches for Start/Pause from any active player or Back
 * from player one, and while paused it drives a blackout fade and a fresh PauseScreenContent,
 * clears all input and zeroes the caller's frame time. Unpausing has two stages: SetUnpaused
 * starts the fade-out, and GamePaused clears only after the blackout reports it is done and the
 * content has not asked to stay open. BlockRepause stops the Start press that closed the menu from
 * opening it again until the button is released.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace DesertIslandFishing.FishingGameMode.PauseScreen
{
    class PauseScreenManager
    {
        bool GamePaused = false;
        BlackOut blackout;
        float BlockExitTime = 0;

        bool UnPausing = false;

        /// <summary>
        /// Rebuilt on every SetPaused, so menu state never carries over between pauses; it is only
        /// used while GamePaused is true.
        /// </summary>
        PauseScreenContent pausescreenmanager;

        public PauseScreenManager()
        {
            GamePaused = false;
            blackout = new BlackOut();
            UnPausing = false;
        }

        bool BlockRepause = false;
        public void UpdatePauseScreenManager(Player[] players, ref float DeltaTime)
        {
            if (GamePaused)
            {
                // Unpause input is ignored for the first half second, so the press that opened the
                // pause cannot close it at once.
                BlockExitTime += DeltaTime;

                bool ReadyToClose = false;
                ReadyToClose =  blackout.UpdateBlackOut(DeltaTime);

                //Un pause stuff

                if (BlockExitTime > 0.5f)
                {
                    if (PlayerHelper.GetThisButtonPressedByAnyActivePlayer(players, ButtonStateToCheck.ButtonPressedThisFrame, GamePadButtonType.Start_Pause))
                    {
                        SetUnpaused();
                    }

                    if (players[0].inputmap.BackTapped)
                    {
                        SetUnpaused();
                    }
                }

                //======================================

                bool CloseAllOut;

                // A false return keeps the overlay up this frame even if the blackout has
                // finished.
                if (pausescreenmanager.UpdatePauseScreenContent(DeltaTime, players, out CloseAllOut) == false)
                {
                    ReadyToClose = false;
                }

                if (CloseAllOut == true)
                {
                    SetUnpaused();
                }
           

               
                // ================================================
                // Finalize

                PlayerHelper.ClearInput(players, true);
               

                // Zeroing the ref time means the caller's game update advances by nothing while
                // paused.
                DeltaTime = 0;

                if (ReadyToClose)
                {
                    GamePaused = false;
                    BlockExitTime = 0;
                }


                // Set on every paused frame, so after closing, pausing stays blocked until Start
                // is no longer held.
                BlockRepause = true;

            }
            else
            {
                //Check To see if player 1 hits pause start or back. 

                 if (BlockRepause)
                {
                    if (!PlayerHelper.GetThisButtonPressedByAnyActivePlayer(players, ButtonStateToCheck.Held, GamePadButtonType.Start_Pause))
                    {
                        BlockRepause = false;
                    }
                }
                 else
                 {
                     if (PlayerHelper.GetThisButtonPressedByAnyActivePlayer(players, ButtonStateToCheck.ButtonPressedThisFrame, GamePadButtonType.Start_Pause))
                     {
                         SetPaused();
                     }
                     else if (players[0].inputmap.BackTapped)
                     {
                         SetPaused();
                     }
                 }
            }
        }

        void SetUnpaused()
        {
            // The guard makes repeated unpause requests during one fade-out do nothing.
            if (!UnPausing)
            {
                UnPausing = true;
                blackout.DeactivatePause();
                pausescreenmanager.UnPause();
            }
        }

        void SetPaused()
        {
            UnPausing = false;
            blackout.PauseNow();
            GamePaused = true;
            BlockExitTime = 0;
            pausescreenmanager = new PauseScreenContent();
        }

        public void DrawPauseScreenManager()
        {
            if (GamePaused)
            {
                blackout.DrawBlackOut();
                pausescreenmanager.DrawPauseScreenContent();
            }
        }

        public void SetPositionsOnRotate()
        {
        }
    }
}
