/*
 * Pairs a list index with a collection count so that entries can be sorted by count.
 */
using System;


using DesertIslandFishing.PlayerDir;

namespace DesertIslandFishing.PlayerDir
{
    class TraedeCompare
    {
        //This gets sorted and whittled down from trade histor

        public int ListIndex;
        public int TimesCollected;

        public TraedeCompare(int _FishCetgory, int _TimesCollected)
        {
            TimesCollected = _TimesCollected;
            ListIndex = _FishCetgory;
        }

        /// <summary>
        /// Sorts ascending by TimesCollected, returning 1, -1 or 0 in the shape Comparison&lt;T&gt;
        /// takes for List.Sort. ListIndex is ignored, so equal counts tie.
        /// </summary>
        internal static Int32 CompareTrades(TraedeCompare A, TraedeCompare B)
        {
            if (A.TimesCollected > B.TimesCollected)
            {
                return 1;
            }
            else if (A.TimesCollected < B.TimesCollected)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }
}
