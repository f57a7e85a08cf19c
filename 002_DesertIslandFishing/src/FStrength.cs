/*
 * Turns a fish's depth and a small strength number into an integer strength stat. The depth picks
 * a Min and Max band from one of two tables, chosen by FlagSettings.UseAlsaraBalancing. The
 * strength number picks how far along that band the result sits. The only randomness is one draw
 * from SeedRnd, so the same seed state and inputs give the same stat.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Spring.Comms;

namespace DesertIslandFishing
{
    class FStrength
    {
        public int SetFStrength(int ThisFishIndex, Random SeedRnd, int MinDepth, int _Strength)
        {
            // Next excludes its upper bound, so this draws one of ten integers: _Strength 3 gives
            // 30 to 39, which becomes 0.30 to 0.39 below. A _Strength of 10 or more gives 1.00 or
            // above, which carries the result past Max.
            float pRand = (float)SeedRnd.Next(_Strength * 10, (_Strength * 10) + 10);
            pRand *= 0.01f;

            float Max = 100f;
            float Min = 90f;

            // Both tables test upper bounds with <= in ascending order, so the first band whose
            // limit is at least MinDepth wins. A MinDepth of 0 or below falls in the shallowest
            // band.
            if (FlagSettings.UseAlsaraBalancing)
            {
                if (MinDepth <= 10)
                {
                    Min = 1f;
                    Max = 15f;
                }
                else if (MinDepth <= 20)
                {
                    Min = 16f;
                    Max = 25f;
                }
                else if (MinDepth <= 25)
                {
                    Min = 25f;
                    Max = 35f;
                }
                else if (MinDepth <= 35)
                {
                    Min = 36f;
                    Max = 40f;
                }
                else if (MinDepth <= 40)
                {
                    Min = 40f;
                    Max = 50f;
                }
                else if (MinDepth <= 50)
                {
                    Min = 50f;
                    Max = 59f;
                }
                else if (MinDepth <= 55)
                {
                    Min = 59f;
                    Max = 73f;
                }
                else if (MinDepth <= 65)
                {
                    Min = 73f;
                    Max = 84f;
                }
                else if (MinDepth <= 68)
                {
                    Min = 87f;
                    Max = 95f;
                }
                else if (MinDepth <= 75)
                {
                    Min = 95f;
                    Max = 105f;
                }
                else if (MinDepth <= 78)
                {
                    Min = 100f;
                    Max = 110;
                }
                else if (MinDepth <= 85)
                {
                    Min = 110f;
                    Max = 120f;
                }
                else if (MinDepth <= 88)
                {
                    Min = 120f;
                    Max = 130f;
                }
                else if (MinDepth <= 95)
                {
                    Min = 130f;
                    Max = 140f;
                }
                else if (MinDepth <= 96)
                {
                    Min = 180f;
                    Max = 195f;
                }
                else
                {
                    Min = 200f;
                    Max = 230f;
                }

                // In both tables, depths above 1000 first land in the deepest band and are then
                // moved back to the shallowest one.
                if (MinDepth > 1000)
                {
                    Min = 1f;
                    Max = 15f;
                }
            }
            else
            {
                // Every branch of the chain below replaces these starting values.
                Max = 20f;
                Min = 40f;

                if (MinDepth <= 10)
                {
                    Min = 5f;
                    Max = 35f;
                }
                else if (MinDepth <= 20)
                {
                    Min = 10f;
                    Max = 70f;
                }
                else if (MinDepth <= 35)
                {
                    Min = 15f;
                    Max = 79f;
                }
                else if (MinDepth <= 50)
                {
                    Min = 30f;
                    Max = 120f;
                }
                else if (MinDepth <= 65)
                {
                    // Without the flag the bands are wider. Depth 60 gives Min 45 and Max 170, and
                    // pRand 0.25 yields 45 + 125*0.25 = 76.25, truncated to 76.
                    Min = 45f;
                    Max = 170f;
                }
                else if (MinDepth <= 75)
                {
                    Min = 50f;
                    Max = 190f;
                }
                else if (MinDepth <= 85)
                {
                    Min = 150f;
                    Max = 230f;
                }
                else if (MinDepth <= 95)
                {
                    Min = 170f;
                    Max = 260f;
                }
                else
                {
                    Min = 450f;
                    Max = 600f;
                }

                if (MinDepth > 1000)
                {
                    Min = 5f;
                    Max = 35f;
                }
            }

            // Linear blend, truncated to int. Depth 30 with Alsara balancing gives Min 36 and
            // Max 40; at pRand 0.5 that is 36 + 4*0.5 = 38.
            return (int)(Min + (Max - Min) * pRand);
        }
    }
}
