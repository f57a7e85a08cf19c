/*
 * Decides which hero or friend character may bring the player a new trade. Each character must
 * pass a start wait of counted trades, then run down a repeating countdown. HeroReveal owns one
 * RevealEntry for each character index 0 to 8. CompletedTrade advances all of them, and
 * GethCharacterToDoNewTrade picks one that is ready and restarts its countdown. Each entry's
 * counters are NumberObfiscatorV1 values created with the shared Game1.Rnd.
 */
namespace DesertIslandFishing.PlayerDir.HeroData
{
    class HeroReveal
    {
        RevealEntry[] reveals;
        public HeroReveal()
        {
            // Index i is cast straight to the character enum, so the array covers the first nine
            // enum values, whatever they are.
            reveals = new RevealEntry[9];
            for (int i = 0; i < reveals.Length; i++)
            {
                reveals[i] = new RevealEntry(i);
            }
        }


        public void CompletedTrade(Player player)
        {
            for (int i = 0; i < reveals.Length; i++)
            {
                reveals[i].PLayerJustCompletedTrade(player.trades);
            }
        }

        public Post_Data.Hero_Or_FriendName GethCharacterToDoNewTrade(Player player)
        {
            // Next(0, 2) gives 0 or 1, so the scan starts from either end with even odds. Only the
            // first ready entry is returned and has its countdown reset. None comes back when no
            // entry is ready.
            if (Game1.Rnd.Next(0, 2) == 0)
            {
                for (int i = 0; i < reveals.Length; i++)
                {
                    if (reveals[i].ThisHeroWaitingToHaveTrade(player.trades))
                    {
                        return reveals[i].character;
                    }
                }
            }
            else
            {
                for (int i = reveals.Length - 1; i > -1; i--)
                {
                    if (reveals[i].ThisHeroWaitingToHaveTrade(player.trades))
                    {
                        return reveals[i].character;
                    }
                }
            }
            return Post_Data.Hero_Or_FriendName.None;
        }
    }

    class RevealEntry
    {
        SEngine.Objects.NumberObfiscatorV1 tradesDone;
        public Post_Data.Hero_Or_FriendName character;
        /// <summary>
        /// Counts down counted trades until the character is ready again. It is set to the
        /// character's cycle on creation and each time the character is picked.
        /// </summary>
        SEngine.Objects.NumberObfiscatorV1 tradesUntilActive;

        /// <summary>
        /// The number of counted trades that must be exceeded before the countdown starts.
        /// Characters not listed in the switch keep 0.
        /// </summary>
        int StartWait;
        public RevealEntry(int _character)
        {
            character = (Post_Data.Hero_Or_FriendName)_character;


            tradesDone = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);

            tradesUntilActive = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            tradesUntilActive.ForceSetNewValue(Game1.Rnd, GetCycle());

            SetStarteWait();
        }

        /// <summary>
        /// Ready means three things hold: no active trade for this character, more counted trades
        /// than StartWait, and a countdown at 0 or below. Passing false checks readiness without
        /// resetting the countdown.
        /// </summary>
        public bool ThisHeroWaitingToHaveTrade(Trades trades, bool ResettradesUntilActiveIfTrue = true)
        {
            if (character == Post_Data.Hero_Or_FriendName.None) return false;

            if (!trades.IsThisCharacterWithACtiveTrade(character) && tradesDone.GetUnvallidatedValue() > StartWait && tradesUntilActive.GetUnvallidatedValue() <= 0)
            {
                if (ResettradesUntilActiveIfTrue) tradesUntilActive.ForceSetNewValue(Game1.Rnd, GetCycle());
                return true;
            }
            return false;
        }

        public void PLayerJustCompletedTrade(Trades trades)
        {
            // Trades completed while this character already holds an active trade are not counted
            // for it.
            if (!trades.IsThisCharacterWithACtiveTrade(character))
            {
                tradesDone.SmartAddValue_MinimumThreshold(false, 1);

                // Assuming each counted trade adds 1, ArcticGuy has StartWait 4 and cycle 4.
                // Trades 5 through 8 take its countdown from 4 to 0, so it is first ready after
                // its eighth counted trade.
                if (tradesDone.GetUnvallidatedValue() > StartWait)
                {
                    // The third argument is passed alongside the decrement, with 0 as its
                    // value. Characters with cycle 0 are ready again after every counted trade.
                    tradesUntilActive.SmartAddValue_MinimumThreshold(false, -1, 0);
                }
            }
        }

        void SetStarteWait()
        {
            switch (character)
            {
                case Post_Data.Hero_Or_FriendName.AlexSelkirk:
                    StartWait = 0;
                    break;

                case Post_Data.Hero_Or_FriendName.CoralPerson:
                    StartWait = 0;
                    break;

                case Post_Data.Hero_Or_FriendName.ArcticGuy:
                    StartWait = 4;
                    break;

                case Post_Data.Hero_Or_FriendName.Teata:
                    StartWait = 20;
                    break;

                case Post_Data.Hero_Or_FriendName.Wizard:
                    StartWait = 40;
                    break;

                case Post_Data.Hero_Or_FriendName.VikingPerson:
                    StartWait = 60;
                    break;

                case Post_Data.Hero_Or_FriendName.TreasureHunter:
                    StartWait = 0;
                    break;
            }
        }

        /// <summary>
        /// Characters with no case here, None included, get a cycle of 0.
        /// </summary>
        int GetCycle()
        {
            int ToReturn = 0;
            switch (character)
            {
                case Post_Data.Hero_Or_FriendName.AlexSelkirk:
                    ToReturn = 0;
                    break;

                case Post_Data.Hero_Or_FriendName.CoralPerson:
                    ToReturn = 0;
                    break;

                case Post_Data.Hero_Or_FriendName.ArcticGuy:
                    ToReturn = 4;
                    break;

                case Post_Data.Hero_Or_FriendName.Teata:
                    ToReturn = 6;
                    break;

                case Post_Data.Hero_Or_FriendName.Wizard:
                    ToReturn = 10;
                    break;

                case Post_Data.Hero_Or_FriendName.VikingPerson:
                    ToReturn = 13;
                    break;

                case Post_Data.Hero_Or_FriendName.TreasureHunter:
                    ToReturn = 0;
                    break;
            }

            return ToReturn;
        }
    }
}
