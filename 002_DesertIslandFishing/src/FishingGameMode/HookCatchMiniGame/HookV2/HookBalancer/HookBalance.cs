/*
 * Builds the list of hook spawns for a hook-catch round from the caught fish's rarity and the
 * hook's difficulty modifier. The base rarity decides how many hooks appear and the range of their
 * pulse and spawn times. The modifier raises an effective rarity, capped at 100, which shrinks the
 * perfect window and lengthens pulses. A Random seeded with the fish index drives every draw, so
 * the same fish index gives the same sequence of draws. Angles are spread apart by CheckSpacing,
 * and SetTimings then assigns times and pushes clashing hooks later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2.HookBalancer;


namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2.HookBalancer
{
    class HookBalance
    {


        public static List<HookSpawnInfo> GetHookBalance(HookModInfo hookino, DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator.FishDrop fishdrop,Player player)
        {

            List<HookSpawnInfo> BackHooks = new List<HookSpawnInfo>();

            int BaseRarity = fishdrop.fish.GetRarityInt();

            // This flag is set before the early return below, so it is updated on every call and
            // is true only for PlusThree.
            player.livestats.HadTheCorrectHookForFish = (hookino.basemodifier == BaseHookDifficulty.PlusThree)?true:false;

            int ModifiedRarity = BaseRarity;
            // A PlusFour modifier spawns no hooks at all.
            if (hookino.basemodifier == BaseHookDifficulty.PlusFour)
            {
                return BackHooks;
            }

            if (hookino.basemodifier == BaseHookDifficulty.PlusZero)
            {
            }
            else
            {
                if (hookino.basemodifier == BaseHookDifficulty.PlusOne)
                {
                    // The bonuses are flat rarity points: +15, +60 or +80. For example, base 30
                    // with PlusTwo becomes 90, and base 50 with PlusThree becomes 130, which is
                    // capped to 100.
                    ModifiedRarity += (int)((float)100 * 0.15f); // + 15%
                }
                else if (hookino.basemodifier == BaseHookDifficulty.PlusTwo)
                {
                    ModifiedRarity += (int)((float)100 * 0.6f); // + 60%
                }
                else if (hookino.basemodifier == BaseHookDifficulty.PlusThree)
                {
                    ModifiedRarity += (int)((float)100 * 0.8f); // + 80%
                }

            }

            
           


            
            if (ModifiedRarity > 100)
            {
                ModifiedRarity = 100;
            }


            int NuberToMake = 1;



            // Adds one hook for each full 10 points below 50 (integer division): base 50 gives 1
            // hook, 31 gives 2 and 0 gives 6. Rarities above 50 give 1.
            if (BaseRarity <= 50)
            {
                int InitBonus = (50 - BaseRarity) / 10;

                NuberToMake += InitBonus;

            }


            // The seed is the fish index, which makes the angles and timings repeatable for a
            // given fish.
            System.Random rnds = new System.Random(fishdrop.fish.THisFishIndex);

            List<int> Angles = new List<int>();

            for (int i = 0; i < NuberToMake; i++)
            {
                // Next(0, 359) yields whole degrees from 0 to 358.
                Angles.Add(rnds.Next(0, 359));
            }

            CheckSpacing(ref Angles, rnds);


            for (int i = 0; i < Angles.Count; i++)
            {
                HookSpawnInfo hooky = new HookSpawnInfo(Angles[i]);

                BackHooks.Add(hooky);
            }




            SetTimings(BackHooks, BaseRarity, rnds,ModifiedRarity, fishdrop.fish);

            return BackHooks;
        }

        private static void SetTimings(List<HookSpawnInfo> hooks, int BaseRarity, System.Random rnds,int ModifiedRarity, Fish fish)
        {

            // The perfect window is derived from the remaining rarity headroom, floored at 0.1.
            // Modified rarity 30 gives 0.7 (PerfectTime 0.14), and 90 or more gives 0.1
            // (PerfectTime 0.02).
            float max = 1 - ((float)ModifiedRarity / 100f);
           

            // The extra rarity from the modifier lengthens pulses. Base 30 with PlusTwo gives 60 /
            // 40 = 1.5, so each pulse is later multiplied by 2.5; the cap at 100 limits this.
            float HardnessIncrease = (float)(ModifiedRarity - BaseRarity);

            HardnessIncrease /= 40f;


            if (max < 0.1f)
            {
                max = 0.1f;
            }

            
            
            // The pulse range runs from half the base rarity up to the full base rarity, as a
            // fraction: base 60 gives 0.3 to 0.6 s. For base 0, both ends are 0, so the upper end
            // is raised to 0.2.
            float maL = (float)BaseRarity / 100f;
          

            float min = maL * 0.5f;

            if (min == maL)
            {
                if(min == 0f)
                { 
                maL = 0.2f;
                }
                else
                {
                    maL *= 2f;
                }
            }

            for (int i = 0; i < hooks.Count; i++)
            {
                hooks[i].PerfectTime = 0.2f * max;
                hooks[i].PulseTime = MathStuff.getRandomFloat(min, maL, rnds);
                // Pulses shorter than 0.2 s are raised to 0.2.
                if (hooks[i].PulseTime < 0.2f )
                {
                    hooks[i].PulseTime = 0.2f; // SUPER FAST 
                }
                hooks[i].DelayBeforeSPawn = MathStuff.getRandomFloat(0, maL, rnds);
                
                // With a 1-in-15 chance, a hook gets a 0.5 to 0.8 s pulse and only 30% of its
                // spawn delay.
                if(rnds.Next(0, 15) == 0)//DOUBLE TAP
                {
                    hooks[i].PulseTime = MathStuff.getRandomFloat(0.5f, 0.8f, rnds);
                    hooks[i].DelayBeforeSPawn *= 0.3f;
                    
                }
            }

            // The hardness stretch is applied after the floor and the double-tap roll, so it
            // scales those values as well.
            for(int i = 0; i < hooks.Count;i++)
            {
                hooks[i].PulseTime += hooks[i].PulseTime * HardnessIncrease;
            }


            // AllDone actually means "keep looping". Each pass handles at most the first clash
            // found, where two hook hit times are under 0.2 s apart. It pushes the other hook's
            // spawn delay later by the gap plus 0.01 s (a 0.05 s gap adds 0.06 s). Passes repeat
            // until one finds no clash.
            bool AllDone = true;
            float TooNarrow = 0.200f;

            if (hooks.Count > 1)
            {

                while (AllDone == true)
                {
                    bool NeedsToWait = false;

                    for (int i = 0; i < hooks.Count; i++)
                    {
                        float HookHit = hooks[i].GetHitTime();
                        bool iNeededToWait = false;
                        if (NeedsToWait == false)
                        {
                            for (int j = 0; j < hooks.Count; j++)
                            {
                                if (j != i)
                                {
                                    if (iNeededToWait == false)
                                    {
                                        float OtherHit = hooks[j].GetHitTime();
                                        float Difference = Math.Abs(OtherHit - (HookHit));

                                        if (Difference < TooNarrow)
                                        {

                                            iNeededToWait = true;
                                            NeedsToWait = true;
                                            if (iNeededToWait)
                                            {
                                                hooks[j].DelayBeforeSPawn += Difference + 0.010f;

                                            }

                                        }
                                    }
                                }
                            }
                        }



                    }

                    if (NeedsToWait == false)
                    {
                        AllDone = false;
                    }
                }

            }

            // This reads the fish's first listed location, so a fish must have at least one. Swamp
            // fish with a minimum depth under 20 get doubled pulse times.
            if (fish.locations[0] == WorldRenderer.Island.IslandName.SwampIsland)
            {
                if (fish.MinDepth < 20)
                {

                    for (int i = 0; i < hooks.Count; i++)
                    {
                        hooks[i].PulseTime *= 2;
                    }

                }
            }
        }


        /// <summary>
        /// Re-rolls any angle that lies within 20 degrees of another (inclusive), so equal angles
        /// also count as a clash. The value is replaced immediately and the scan continues with the
        /// new value. Full passes repeat until one finds nothing too close: 100 and 115 would
        /// clash, and 100 and 121 would not.
        /// </summary>
        private static void CheckSpacing(ref List<int> Angles, System.Random rnds)
        {



            // Zero or one angle cannot clash, so the check is skipped.
            if (Angles.Count <= 1)
            {
                return;
            }

            bool DoingCheck = true;

            int Spacing = 20;


            while (DoingCheck == true)
            {

                bool IsSomeTooClose = false;
                for(int i=0;i < Angles.Count; i++)
                {
                    for(int j=0;j < Angles.Count;j++)
                    {
                        if(j != i)
                        {
                            if(Angles[i] >= Angles[j])
                            {
                                if(Angles[i] <= Angles[j] + Spacing)
                                {//top

                                    IsSomeTooClose = true;
                                    Angles[i] = rnds.Next(0, 359);

                                }
                            }
                            else
                            {
                                if (Angles[i] >= Angles[j] - Spacing)
                                {//top

                                    IsSomeTooClose = true;
                                    Angles[i] = rnds.Next(0, 359);

                                }
                            }
                        }
                    }
                }

                if (IsSomeTooClose == false)
                {
                    DoingCheck = false;
                }
            }


        }
    }
}
