/*
 * Rolls the random per-fish traits of the catch bar: whether it pauses, whether it wobbles and
 * whether it changes size. Each class does all its work in its constructor, drawing from the
 * Random passed in and leaving public fields for other code to read. When a roll fails, the fields
 * keep their defaults of zero, Never or None.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Spring.Comms;

namespace DesertIslandFishing
{
    class BarPauseInfo
    {

        public bool WillPause = false;
        public float MinPause;
        public float MaxPause;
        public float MinGap;
        public float MaxGap;

        public BarPauseInfo(Random rnd )
        {
            WillPause = false;
            // Next(0, 6) returns 0 to 5, so a pause is set up one time in six. Otherwise all four
            // ranges stay 0.
            if (rnd.Next(0, 6) == 0 )
            {
                WillPause = true;
                MinPause = MathStuff.getRandomFloat(0.3f, 1f, rnd);
                // Each Max is its Min plus a second draw over the same bounds. If MinPause draws
                // 0.5 and the second draw is 0.4, MaxPause is 0.9.
                MaxPause = MinPause + MathStuff.getRandomFloat(0.3f, 1f, rnd);
                MinGap = MathStuff.getRandomFloat(1f, 3f, rnd);
                MaxGap = MinGap + MathStuff.getRandomFloat(1f, 3f, rnd);

            }


        }


    }

    class MicroOscillator
    {

        public float XSpeed = 0f;
        public float YSpeed = 0f;
        public float XScale = 0;
        public float YScale = 0;
        public WobbleType wobbletype =  WobbleType.Never;

        public MicroOscillator(Random rnd, float Speed)
        {
            // Both rnd.Next calls run before Speed is tested, so the Random is consumed the same
            // way whatever Speed is. A Speed of 0 always wobbles, and always with the Always type.
            // Otherwise a wobble comes one time in eight, split evenly between Always and
            // WhenStopped.
            if (rnd.Next(0, 8) == 0||Speed == 0f)
            {
                if (rnd.Next(0, 2) == 0||Speed == 0f)
                {
                    wobbletype = WobbleType.Always;
                }
                else
                {
                    wobbletype = WobbleType.WhenStopped;
                }


                // Each axis first draws a slow speed, then on a coin flip replaces it with a fast
                // one. The slow draw is consumed either way.
                XSpeed = MathStuff.getRandomFloat(0.1f, 1f, rnd);
                YSpeed = MathStuff.getRandomFloat(0.1f, 1f, rnd);
                if (rnd.Next(0, 2) == 0)
                {
                    XSpeed = MathStuff.getRandomFloat(3f, 7f, rnd);
                }
                if (rnd.Next(0, 2) == 0)
                {
                    YSpeed = MathStuff.getRandomFloat(3f, 7f, rnd);
                }

                XScale = MathStuff.getRandomFloat(1f, 6, rnd);
                YScale = MathStuff.getRandomFloat(1f, 6, rnd);

                // Next(0, 3) gives 0, 1 or 2, so two times in three the vertical scale is zeroed
                // and only X moves.
                if (rnd.Next(0, 3) <= 1)
                {
                    YScale = 0;
                }
             
            }




        }

    }

    class BarScalerInfo
    {

        public ScalingType scalingtype = ScalingType.None;
        public float TargetScale = 0;
        public float StartinhScale = 0;
        public int Steps = 0;
        public BarScalerInfo(Random rand, int THisFishIndex)
        {
            // Returning here keeps ScalingType.None and skips both the random draws and the fixed
            // overrides below.
            if (THisFishIndex == GameFlags.FrnchAngelFishIndex)
            {
                return;
            }

            if (rand.Next(0, 5) == 0)
            {
                // The cast picks enum value 1 or 2, since the upper bound of Next is exclusive.
                scalingtype = (ScalingType)rand.Next(1, 3);
                if (scalingtype == ScalingType.InstantScaling)
                {
                    TargetScale = MathStuff.getRandomFloat(0.2f, 0.5f, rand);
                    StartinhScale = MathStuff.getRandomFloat(0.3f, 0.7f, rand);
                    Steps = rand.Next(1, 5);

                }
                else
                {
                    if (rand.Next(0, 2) == 0)
                        scalingtype = ScalingType.PercentDown;
                    if (scalingtype == ScalingType.PercentUp)
                    {
                        TargetScale = 1f;
                        StartinhScale = MathStuff.getRandomFloat(0.3f, 0.7f, rand);
                    }
                    else if (scalingtype == ScalingType.PercentDown)
                    {
                        StartinhScale = 1f;
                        TargetScale = MathStuff.getRandomFloat(0.4f, 0.8f, rand);
                    }
                }
            }

           // These overrides run after any random draw, so they win over it. They do not set
           // StartinhScale, which keeps whatever the draw left, or 0.
           if (THisFishIndex == GameFlags.EmperorFishIndex)
            {
                scalingtype = ScalingType.InstantScaling;
                TargetScale = 0.5f;
                Steps = 1;
            }

            if (THisFishIndex == GameFlags.SeaGrapes)
            {
                scalingtype = ScalingType.PercentDown;
                TargetScale = 0.2f;
            }
        }
    }
}
