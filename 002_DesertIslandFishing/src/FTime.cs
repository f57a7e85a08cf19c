/*
 * Works out a catch time from depth and rarity. It then scales that time by the divisibility of
 * the fish index and by a random factor chosen by depth, and applies one fixed boost for a single
 * fish.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Spring.Comms;

namespace DesertIslandFishing
{
    class FTime
    {
        public float SetAutoTimeToCatch(int _THisFishIndex, Random SeedRnd, float MinDepth, int THisFishIndex, int Rarity)
        {
            float Time;
       
            float HighestDepth = MinDepth;
            Time = MinDepth * 2;

            // Depths above 1000 are treated as a base of 20, both for the time and for the depth
            // bands below.
            if (MinDepth > 1000)
            {
                HighestDepth = 20;
                Time = 20;
            }

            // A lower Rarity means a longer time, and Rarity 50 doubles it. A Rarity of 0 does not
            // throw, because float division gives infinity.
            Time *= (100f / (float)Rarity);


           // Only the first matching test applies. Index 10 is even and gets 0.8. Index 15 is odd
           // and a multiple of 5, so it gets 0.5. Index 9 gets 0.3 or 0.4, and index 7 is
           // unchanged.
           if ((_THisFishIndex % 2) == 0)
            {
                Time *= .8f;
            }
            else if ((_THisFishIndex % 5) == 0)
            {
                Time *= .5f;
             }
            else
            {
                if ((_THisFishIndex % 3) == 0

                    )
                {
                    if (Time < 160)
                    {
                        Time *= .3f;
                    }
                    else
                    {
                        Time *= .4f;
                    }
                }
              

            }
            

             

            // A MinDepth of 0 or below skips the random factor and draws nothing from SeedRnd.
            if(HighestDepth > 0)
            {

               
                // Depth 30, Rarity 50, index 7: 60 becomes 120, stays 120 through the index step,
                // then is multiplied by 1.5 to 2.5, giving 180 to 300.
                if (HighestDepth <= 20)
                {
                    Time *= MathStuff.getRandomFloat(1f, 1.5f, SeedRnd);

                }
                else if (HighestDepth <= 35)
                {
                    Time *= MathStuff.getRandomFloat(1.5f, 2.5f, SeedRnd);

                }
                else if (HighestDepth <= 50)
                {
                    Time *= MathStuff.getRandomFloat(2.5f, 3f, SeedRnd);

                }
                else if (HighestDepth <= 65)
                {
                    Time *= MathStuff.getRandomFloat(3f, 4.5f, SeedRnd);

                }
                else if (HighestDepth <= 75)
                {
                    Time *= MathStuff.getRandomFloat(4.5f, 6f, SeedRnd);

                }
                else if (HighestDepth <= 85)
                {
                    Time *= MathStuff.getRandomFloat(6f, 8f, SeedRnd);

                }
                else if (HighestDepth <= 95)
                {
                    Time *= MathStuff.getRandomFloat(7f, 10f, SeedRnd);

                }
                else
                {
                    Time *= MathStuff.getRandomFloat(8f, 12f, SeedRnd);

                }
            }

            if(THisFishIndex == GameFlags.FrnchAngelFishIndex)
            {
                Time *= 9f;
            }
            return Time;
        }
    }
}
