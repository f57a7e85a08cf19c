/*
 * Runs the retry countdown: "3", "2", "1" and then "FISH!". It builds and positions four staggered
 * messages, updates and draws all of them each frame, and reports finished only once every message
 * has slid off.
 */
using System.Collections.Generic;
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.RetryCountDown
{
    class RetryCountDownTimer
    {
        List<CDownMessage> countdowns;
  
        public RetryCountDownTimer()
        {
            countdowns = new List<CDownMessage>();

            // Indices 0 to 3 set both the text and the stagger, so message 3 shows first and
            // "FISH!" shows last.
            for (int i = 0; i < 4; i++)
            {
                countdowns.Add(new CDownMessage(i));
            }

            SetPositionsOnRotate();
        }

        public bool UpdateRetryCountDownTimer(float DeltaTime)
        {
            bool Finished = true;
            for (int i = 0; i < countdowns.Count; i++)
            {
                // Every message is updated each frame, even after one has been found unfinished,
                // so all of their timers keep running.
                if (!countdowns[i].UpdateCDownMessage(DeltaTime))
                {
                    Finished = false;
                }
            }

            return Finished;
        }

        public void DrawRetryCountDownTimer()
        {
            for (int i = 0; i < countdowns.Count; i++)
            {
                countdowns[i].DrawCDownMessage();
            }
        }


        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < countdowns.Count; i++)
            {
                countdowns[i].SetPositionsOnRotate();
            }

        }
    }
}
