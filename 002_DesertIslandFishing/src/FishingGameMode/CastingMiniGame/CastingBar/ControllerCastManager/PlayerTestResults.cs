/*
 * Collects the entries recorded during one test set and saves or loads them as a count followed by
 * each entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.ControllerCastManager
{
    class PlayerTestResults
    {
        public List<PlayerTestEntry> tests;

        public PlayerTestResults()
        {
            tests = new List<PlayerTestEntry>();
        }
        /// <summary>
        /// Reads the count and then that many entries, the same layout SaveThis writes.
        /// </summary>
        public PlayerTestResults(SEngine.Reader resder)
        {
            tests = new List<PlayerTestEntry>();
            int count = 0;
            resder.ReadInt("t", ref count);
            for (int i = 0; i < count; i++)
            {
                tests.Add(new PlayerTestEntry(resder));
            }
        }

        /// <summary>
        /// Appends one shot, so entries stay in the order they were played.
        /// </summary>
        public void EndShot(float _BackSwingFullTime, float UpSwingTime, float _TotalSwingTime, float _BackSwingTimeWhenMoving, float UpSwingTimeWhenMoving, CurentTestType currenttest)
        {
            PlayerTestEntry entry = new PlayerTestEntry(_BackSwingFullTime, UpSwingTime, _TotalSwingTime, _BackSwingTimeWhenMoving, UpSwingTimeWhenMoving, currenttest);
            this.tests.Add(entry);
        }


        public void SaveThis(SEngine.Writer writer)
        {
            writer.WriteInt("t", this.tests.Count);
            for (int i = 0; i < this.tests.Count; i++)
            {
                this.tests[i].SavePlayerTestEntry(writer);
            }
        }

    }
}
