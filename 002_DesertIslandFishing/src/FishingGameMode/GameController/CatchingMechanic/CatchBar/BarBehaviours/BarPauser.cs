/*
 * Drives an on/off pause flag for the moving catch zone: Eraticness calls UpdateBarPauser every
 * frame and reads IsPaused. When the fish's BarPauseInfo enables pausing, a countdown alternates
 * between a pause length drawn from MinPause–MaxPause and a moving gap drawn from MinGap–MaxGap,
 * flipping state each time it reaches zero.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar.BarBehaviours
{
    class BarPauser
    {
        public bool IsPaused;

        private BarPauseInfo ref_barauseinfo;
        private float CurrentTimer;

        public BarPauser(BarPauseInfo barauseinfo)
        {
            IsPaused = false;
            ref_barauseinfo = barauseinfo;
            if (ref_barauseinfo.WillPause == true)
            {
                // Next(0,5) returns 0–4, so one start in five begins paused, and the return skips
                // the gap halving below.
                if (Game1.Rnd.Next(0,5) == 0)
                {
                    SetPaused();
                    return;
                }
            }
            UnPause();

            //Gives lucky people more movement
            if (Game1.Rnd.Next(0, 5) == 0)
            {
                // Another 1-in-5 roll; for example, a 4 s first gap becomes 2 s.
                CurrentTimer *= 0.5f;
            }
        }
        /// <summary>
        /// Does nothing unless pausing is enabled, so IsPaused stays false for fish without it.
        /// </summary>
        public void UpdateBarPauser(float DeltaTime)
        {
            if (ref_barauseinfo.WillPause == true)
            {
                CurrentTimer -= DeltaTime;

                if (CurrentTimer <= 0)
                {
                    if (IsPaused == true)
                    {
                        UnPause();
                    }
                    else
                    {
                        SetPaused();
                    }
                }
            }
        }
        private void SetPaused()
        {
            IsPaused = true;
            CurrentTimer = MathStuff.getRandomFloat(ref_barauseinfo.MinPause, ref_barauseinfo.MaxPause, Game1.Rnd);
        }
        private void UnPause()
        {
            IsPaused = false;
            CurrentTimer = MathStuff.getRandomFloat(ref_barauseinfo.MinGap, ref_barauseinfo.MaxGap, Game1.Rnd);
        }
    }
}
