using System;
using System.Collections.Generic;

namespace SEngine.DataTypes
{
    /// <summary>
    /// Picks random indices below Count without repeating any of the last RepeatLimit picks (at
    /// most Count - 1 of them). With RepeatLimit equal to Count, each run of Count picks is a
    /// shuffle of every index.
    /// </summary>
    public class RandomizeRepeatLimiter
    {
        private int Count;
        private int RepeatLimit;
        private List<int> recent = new List<int>();

        public RandomizeRepeatLimiter(int _Count, int _RepeatLimit)
        {
            Count = _Count;
            RepeatLimit = Math.Min(_RepeatLimit, _Count - 1);
        }

        public int GetNextIndex(Random rnd)
        {
            List<int> candidates = new List<int>();
            for (int i = 0; i < Count; i++)
            {
                if (!recent.Contains(i))
                {
                    candidates.Add(i);
                }
            }
            int index = candidates[rnd.Next(candidates.Count)];
            recent.Add(index);
            while (recent.Count > RepeatLimit)
            {
                recent.RemoveAt(0);
            }
            return index;
        }
    }
}
