/*
 * Finds the next score milestone for a running total. The thresholds 50, 100, 250, 500 and 2500
 * are each scaled by SpecialMultiplier.
 */
namespace DesertIslandFishing.MiniGame_Mouse
{
    class RewardTGT
    {
        /// <summary>
        /// Checks run in rising order and return the first threshold the total is still below, with
        /// its 1-based index. With multiplier 2 and total 150, the 100 check fails and 200 is
        /// returned with index 2. At or beyond 2500 times the multiplier, the result is 0 with
        /// index 0.
        /// </summary>
        public int GetNextReward(long CurrentTotalScore, int SpecialMultiplier, out int NexRewardIndex)
        {
            NexRewardIndex = 0;

            if (CurrentTotalScore < (50 * SpecialMultiplier))
            {
                NexRewardIndex = 1;
                return (50 * SpecialMultiplier);
            }

            if (CurrentTotalScore < (100 * SpecialMultiplier))
            {
                NexRewardIndex = 2;
                return (100 * SpecialMultiplier);
            }

            if (CurrentTotalScore < (250 * SpecialMultiplier))
            {
                NexRewardIndex = 3;
                return (250 * SpecialMultiplier);
            }

            if (CurrentTotalScore < (500 * SpecialMultiplier))
            {
                NexRewardIndex = 4;
                return (500 * SpecialMultiplier);
            }

            if (CurrentTotalScore < (2500 * SpecialMultiplier))
            {
                NexRewardIndex = 5;
                return (2500 * SpecialMultiplier);
            }

            return 0;

        }
    }
}
