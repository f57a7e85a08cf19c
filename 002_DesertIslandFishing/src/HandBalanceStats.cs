/*
 * Applies fixed adjustments, keyed by fish index, to stats that are passed in already computed.
 * Each method takes its stat by ref and changes it only when the index is one of its listed
 * values, so an unlisted index leaves the value untouched. Within each method an index appears at
 * most once, so adjustments never stack inside one call. One index can still be listed in several
 * methods and so be tuned on several stats. The methods share no state, so they can be called in
 * any order.
 */
namespace DesertIslandFishing
{
    /// <summary>
    /// Holds only static methods and no fields, so each result depends only on the index and the
    /// value passed in.
    /// </summary>
    class HandBalanceStats
    {

        /// <summary>
        /// Scales a catch time down for listed indexes. The tests are separate ifs rather than
        /// else-ifs, so all of them run, but at most one can match. Index 50 with a time of 100
        /// leaves 60.
        /// </summary>
        public static void HandBalanceTime(int FishIndex, ref float TimeToCatch)
        {
            if (FishIndex == 479)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            if (FishIndex == 437)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            if (FishIndex == 50)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            // Index 514 also gets 4 more break time in HandBalanceBreakTime.
            if (FishIndex == 514)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            if (FishIndex == 480)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            if (FishIndex == 412)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            // These four indexes use 0.7 instead of 0.6, and each also gets 4 more in
            // HandBalanceBreakTime.
            if (FishIndex == 227)
            {
                TimeToCatch = TimeToCatch * 0.7f;
            }
            if (FishIndex == 274)
            {
                TimeToCatch = TimeToCatch * 0.7f;
            }
            if (FishIndex == 187)
            {
                TimeToCatch = TimeToCatch * 0.7f;
            }
            if (FishIndex == 424)
            {
                TimeToCatch = TimeToCatch * 0.7f;
            }
            if (FishIndex == 293)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            if (FishIndex == 391)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            if (FishIndex == 304)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            // Indexes 85 and 217 also get 4 more break time.
            if (FishIndex == 85)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            if (FishIndex == 217)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            if (FishIndex == 59)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            if (FishIndex == 170)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            if (FishIndex == 80)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            if (FishIndex == 14)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            // Index 49 is also cut to 0.4 in both HandBalanceOverbal and HandBalanceCatchBarSpeed.
            if (FishIndex == 49)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
            // Index 72 is also cut to 0.4 on catch bar speed and gets 4 more break time.
            if (FishIndex == 72)
            {
                TimeToCatch = TimeToCatch * 0.6f;
            }
        }
        /// <summary>
        /// Scales OverBal by 0.4, 0.6, 0.7 or 0.8 depending on the index; the smaller the factor,
        /// the bigger the cut. An OverBal of 50 for index 20 becomes 40.
        /// </summary>
        public static void HandBalanceOverbal(int FishIndex, ref float OverBal)
        {
            // Index 437 is cut to 0.6 here and in HandBalanceTime.
            if (FishIndex == 437)
            {
                OverBal = OverBal * 0.6f;
            }
            if (FishIndex == 464)
            {
                OverBal = OverBal * 0.6f;
            }
            if (FishIndex == 462)
            {
                OverBal = OverBal * 0.6f;
            }
            if (FishIndex == 482)
            {
                OverBal = OverBal * 0.6f;
            }
            if (FishIndex == 270)
            {
                OverBal = OverBal * 0.7f;
            }
            if (FishIndex == 361)
            {
                OverBal = OverBal * 0.6f;
            }
            if (FishIndex == 308)
            {
                OverBal = OverBal * 0.6f;
            }
            // Indexes 20 and 551 get the mildest cut of this method, 0.8.
            if (FishIndex == 20)
            {
                OverBal = OverBal * 0.8f;
            }
            if (FishIndex == 33)
            {
                OverBal = OverBal * 0.6f;
            }
            if (FishIndex == 138)
            {
                OverBal = OverBal * 0.6f;
            }
            if (FishIndex == 291)
            {
                OverBal = OverBal * 0.6f;
            }
            if (FishIndex == 317)
            {
                OverBal = OverBal * 0.6f;
            }
            if (FishIndex == 551)
            {
                OverBal = OverBal * 0.8f;
            }
            // Index 22 is also cut to 0.7 in HandBalanceCatchBarSpeed.
            if (FishIndex == 22)
            {
                OverBal = OverBal * 0.6f;
            }
            if (FishIndex == 384)
            {
                OverBal = OverBal * 0.6f;
            }
            if (FishIndex == 341)
            {
                OverBal = OverBal * 0.6f;
            }
            if (FishIndex == 142)
            {
                OverBal = OverBal * 0.7f;
            }
            if (FishIndex == 194)
            {
                OverBal = OverBal * 0.7f;
            }
            if (FishIndex == 218)
            {
                OverBal = OverBal * 0.7f;
            }
            if (FishIndex == 321)
            {
                OverBal = OverBal * 0.7f;
            }
            if (FishIndex == 451)
            {
                OverBal = OverBal * 0.7f;
            }
            if (FishIndex == 124)
            {
                OverBal = OverBal * 0.7f;
            }
            if (FishIndex == 134)
            {
                OverBal = OverBal * 0.7f;
            }
            // Index 49 gets the strongest cut of this method, 0.4.
            if (FishIndex == 49)
            {
                OverBal = OverBal * 0.4f;
            }
        }

        /// <summary>
        /// Works on an integer speed. Each product is cast back to int, which drops the fraction,
        /// so 15 at 0.7 becomes 10 rather than 10.5. Small speeds can fall to 0, as 1 at 0.7 does.
        /// </summary>
        public static void HandBalanceCatchBarSpeed(int FishIndex, ref int CatchBarSpeed)
        {
            // Index 479 is also cut to 0.6 in HandBalanceTime.
            if (FishIndex == 479)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 371)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 19)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 211)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 101)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 271)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 15)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 449)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 307)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 83)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 154)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 411)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 228)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 268)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 381)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 320)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            // Index 291 is also cut to 0.6 in HandBalanceOverbal and gets 4 more break time.
            if (FishIndex == 291)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 394)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 253)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 2)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 22)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            // Index 142 is cut harder here, to 0.6, than in HandBalanceOverbal, where it gets 0.7.
            if (FishIndex == 142)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.6f);
            }
            if (FishIndex == 90)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 431)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 389)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            // Index 304 is also cut to 0.6 in HandBalanceTime.
            if (FishIndex == 304)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 224)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 48)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 324)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 168)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 467)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 461)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 202)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 238)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 367)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            // Index 451 and, further down, 124 are also cut to 0.7 in HandBalanceOverbal.
            if (FishIndex == 451)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 379)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            if (FishIndex == 124)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.7f);
            }
            // Indexes 121 and 134 use 0.8 here. Index 134 is also cut to 0.7 in
            // HandBalanceOverbal.
            if (FishIndex == 121)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.8f);
            }
            if (FishIndex == 134)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.8f);
            }
            if (FishIndex == 188)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.6f);
            }
            // The two strongest speed cuts, 0.4, go to 49 and 72, so a speed of 12 becomes 4, not
            // 4.8.
            if (FishIndex == 49)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.4f);
            }
            if (FishIndex == 72)
            {
                CatchBarSpeed = (int)(CatchBarSpeed * 0.4f);
            }
        }

        /// <summary>
        /// Adds to the break time of a listed index and returns true at the first match. An
        /// unlisted index returns false with BreakTime unchanged, so the bool only reports whether
        /// an entry matched.
        /// </summary>
        public static bool HandBalanceBreakTime(int FishIndex, ref float BreakTime)
        {
            // Most entries add 4; index 19 adds 5, and 228 and 144 add 3. A break time of 10 for
            // index 514 becomes 14.
            if (FishIndex == 514)
            {
                BreakTime += 4f;
                return true;
            }
            // Index 19 is also cut to 0.7 in HandBalanceCatchBarSpeed.
            if (FishIndex == 19)
            {
                BreakTime += 5;
                return true;
            }
            if (FishIndex == 376)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 484)
            {
                BreakTime += 4;
                return true;
            }
            // Index 228 is also cut to 0.7 in HandBalanceCatchBarSpeed.
            if (FishIndex == 228)
            {
                BreakTime += 3;
                return true;
            }
            if (FishIndex == 434)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 227)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 274)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 187)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 424)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 88)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 32)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 78)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 67)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 436)
            {
                BreakTime += 4;
                return true;
            }
            // Index 381 is also cut to 0.7 in HandBalanceCatchBarSpeed.
            if (FishIndex == 381)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 291)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 140)
            {
                BreakTime += 4;
                return true;
            }
            // Index 317 is also cut to 0.6 in HandBalanceOverbal.
            if (FishIndex == 317)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 144)
            {
                BreakTime += 3;
                return true;
            }
            // Index 389 is also cut to 0.7 in HandBalanceCatchBarSpeed.
            if (FishIndex == 389)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 85)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 217)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 37)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 314)
            {
                BreakTime += 4;
                return true;
            }
            // Indexes 224 and 467 are also cut to 0.7 in HandBalanceCatchBarSpeed.
            if (FishIndex == 224)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 467)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 42)
            {
                BreakTime += 4;
                return true;
            }
            if (FishIndex == 72)
            {
                BreakTime += 4;
                return true;
            }
   
            // Reached only when no listed index matched.
            return false;
        }


        /// <summary>
        /// Never writes Width, although it takes it by ref. It only returns false for indexes 65
        /// and 287, and true for every other index.
        /// </summary>
        public static bool HandBalanceWidth(int FishIndex, ref float Width)
        {
            switch (FishIndex)
            {
                // The two case labels share one return, so either index gives false.
                case 65:
                case 287:
                    return false;
                default:
                    return true;
            }
        }

    }
}
