/*
 * Loads every fish from the rows of Data.csv and indexes them three ways: by island and depth, by
 * island, and by set. GetFish picks a fish for a cast by a weighted random draw over the fish
 * listed at the island's current depth. It filters and weights each fish through
 * CanCatchThisFishByRarity, and CheckSPB may then replace the pick for three special bait IDs.
 * GetSellCost prices a fish from its rarity, depth band and index, then applies the player's
 * collection rank, timed boosts and catch multiplier. All tables are built in the constructor, so
 * it must run before any lookup.
 */
using DesertIslandFishing.FishingGameMode;
using Microsoft.Xna.Framework;
using SEngine.FileInOut;
using System;
using System.Collections.Generic;
using System.Linq;
using GameController = DesertIslandFishing.FishingGameMode.GameController;

namespace DesertIslandFishing
{
    class FishData
    {
        /// <summary>
        /// Fish with this SetID go only into SpecialDropFish and are left out of every depth,
        /// island and set table, so GetFish never draws them.
        /// </summary>
        const int TVFishSetID = 93;
        internal static int MaxOceanDepth = 100;

        public Fish[] fish;
        public FishByIsland[] fishbyisland;
        DepthByIsland[] depthByIsland;
        List<Fish> SpecialDropFish = new List<Fish>();

        /// <summary>
        /// Passed by ref to each Fish constructor in turn, so every row sees and can update the
        /// running count.
        /// </summary>
        int TotalCategories = 0;

        public FishNySet[] fishbyset;

        public FishData()
        {
            CSVFileReader csv = new CSVFileReader();
            csv.Read("Data.csv");
            List<string> RowEntry;
            // Row 0 is the header; SetUpCSVIndexes maps the columns before any fish row is parsed,
            // so it has to come first.
            csv.GetRow(0, out RowEntry);
            CSVSetUp.SetUpCSVIndexes(RowEntry);

            int rowcount = csv.GetRowCount();
            // One fish per data row after the header; Math.Max gives size 0 instead of -1 for an
            // empty file. Array position i is the fish index used by every other table and by
            // GetSellCost.
            fish = new Fish[Math.Max(0, rowcount - 1)];

            for (int i = 0; i < fish.Length; i++)
            {
                csv.GetRow(i + 1, out RowEntry);
                fish[i] = new Fish(RowEntry, ref TotalCategories, i);
            }

            //Our main point of access to this class is so we can get a glance at whats located at that island.
            fishbyisland = new FishByIsland[9];
            // Nine islands; each fish's location values are cast to int and used directly as
            // indexes into these two arrays.
            depthByIsland = new DepthByIsland[9];
            for (int i = 0; i < depthByIsland.Length; i++)
            {
                fishbyisland[i] = new FishByIsland();
                depthByIsland[i] = new DepthByIsland(MaxOceanDepth);
            }

            fishbyset = new FishNySet[114];

            for (int i = 0; i < fishbyset.Length; i++)
            {
                fishbyset[i] = new FishNySet();
            }

            for(int i = 0; i < fish.Length; i++)
            {
                if(fish[i].SetID == TVFishSetID)
                {
                    SpecialDropFish.Add(fish[i]);
                    continue; 
                }

                // Fish with MinDepth above 1000 are kept out of the depth and island tables but
                // still reach fishbyset below.
                if (fish[i].MinDepth <= 1000)
                {
                    // A fish is listed at every whole depth from MinDepth to MaxDepth inclusive,
                    // once per island; depths 3 to 5 on two islands adds six entries.
                    for (int j = fish[i].MinDepth; j <= fish[i].MaxDepth; j++)
                    {
                        for(int k =0; k < fish[i].locations.Count; k++)
                        {
                            depthByIsland[(int)fish[i].locations[k]].FishDepthData[j].AddEntry(i);
                        }
                       
                    }

                    for (int k = 0; k < fish[i].locations.Count; k++)
                    {
                        //it is possible that very deep fish are not added.  This is so deep that we can ignore for now.
                        fishbyisland[(int)fish[i].locations[k]].fish.Add(fish[i]);
                    }
                }
                fishbyset[fish[i].SetID].AddFish(fish[i]);
            }
        }

        /// <summary>
        /// After the TV and junk mail cases, builds a score from rarity and depth and divides it by
        /// 4. It adds the rank bonus, clamps to 0..200, doubles during TP and halves with HasIAP.
        /// It then pays (Cost + 10) times Multiple tenths while multiplier catches remain, else a
        /// tenth of it.
        /// </summary>
        public int GetSellCost(int FishIndex, HookBait.HookBaitData hookbaitdata, Player player, bool IgnoreReduction = false)
        {
            if (FishIndex == GameFlags.TVIndex)
            {
                return 5;
            }

            if(GameFlags.ThisIsJunkMail(FishIndex))
            {
                return 1;
            }

            // Lower rarity numbers mean rarer fish. Rarity 5 becomes 95, 45, times 4 is 180, plus
            // 50 is 230; rarity 12 gives 38 times 3, so 164; rarity 60 gives -10 times 2, so 30.
            int RarityValue = fish[FishIndex].GetRarity(null, hookbaitdata);
            RarityValue = 100 - RarityValue;//invert it so it is based on how rare it is.
            RarityValue -= 50;

            if (RarityValue > 40)
            {
                RarityValue *= 4;
            }
            else if (RarityValue > 35)
            {
                RarityValue *= 3;
            }
            else
            {
                RarityValue *= 2;
            }

            RarityValue += 50;


            // Narrow depth bands score higher: span 0 gives (int)6 * 4 = 24, span 1 gives 12, span
            // 2 gives 8, spans 3 to 5 give 4, and span 6 or more gives 0. The next three lines add
            // 0 to 4, 0 or 1, and 0 to 6 from MinDepth and the index.
            int Cost = (int)(6f / (1 + (fish[FishIndex].MaxDepth - fish[FishIndex].MinDepth))) * 4;
            Cost += (fish[FishIndex].MinDepth % 35) / 7;
            Cost += (fish[FishIndex].MinDepth % 7) / 5;
            Cost += FishIndex % 7;

            Cost += RarityValue;
            Cost /= 4;//this keeps me from having to curve the multipliers.

            //Luck multiplier
            FishRank rank = player.collection.collectionentries[FishIndex].BestRank;
            float luckpushfactor;
            float luckmultipler;
            if (rank != FishRank.Unranked)
            {
                luckpushfactor = (int)rank;
                luckpushfactor++;
                luckpushfactor *= 0.25f;

                luckmultipler = (int)(Cost * luckpushfactor);

            
                if(luckmultipler < (1f * (int)rank) * 2)
                {
                    luckmultipler = ((1f * (int)rank) * 2);
                }
                Cost += (int)luckmultipler;
            }

            //clamping and false value protection
            if (Cost > 200)
            {
                Cost = 200;
            }
            else if (Cost < 0)
            {
                Cost = 0;
            }

            if (player.tp.IsTPGo(Game1.timemanager))
            {
                Cost *= 2;
            }

            if(FlagSettings.HasIAP)
            {
                Cost /= 2;
            }


            int MultiplierCatchesLeft = player.collection.collectionentries[FishIndex].MultiplierCatchesLeft.SmartGetValue(true, 0);
            // Dr_One lifts the count to at least 50, so those players always enter the multiplier
            // branch.
            if (player.Dr_One && MultiplierCatchesLeft < 50)
            {
                MultiplierCatchesLeft = 50;
            }



            if (MultiplierCatchesLeft > 0 || IgnoreReduction)
            {
                int Multiple = player.collection.collectionentries[FishIndex].GetMultiplier(player);

                if(IgnoreReduction)
                {
                    Multiple = 10;
                }

                // Multiple 10, which IgnoreReduction forces, pays Cost + 10 in full; 0 or less
                // falls through to the base price.
                if (Multiple > 0)
                {
                    return (int)((Cost + 10) * (Multiple * 0.1f));
                }
            }

            // A tenth of Cost + 10, never below 1; Cost 70 gives 8, where Multiple 10 would have
            // paid 80.
            int BaseCost = (int)((Cost + 10) * 0.1f);
            if (BaseCost < 1)
                BaseCost = 1;

            return BaseCost;


        }

        /// <summary>
        /// Returns fish indexes listed at Depth but not at Depth - 1 on this island, that is, fish
        /// first reachable here; at depth 0 everything listed counts.
        /// </summary>
        public List<int> GetNewFishForThisDepthAndThisIsland(int Depth, WorldRenderer.Island.IslandName island)
        {
            List<int> FishForThisDepthAndIsland = new List<int>();

            if (Depth > 0)
            {
                for (int j = 0; j < depthByIsland[(int)island].FishDepthData[Depth].FishAtThisDepth.Count; j++)
                {
                    bool breakout = false;
                    for (int k = 0; k < depthByIsland[(int)island].FishDepthData[Depth - 1].FishAtThisDepth.Count; k++)
                    {
                        if (depthByIsland[(int)island].FishDepthData[Depth - 1].FishAtThisDepth[k] == depthByIsland[(int)island].FishDepthData[Depth].FishAtThisDepth[j])
                        {
                            breakout = true;
                        }
                    }

                    if (breakout == false)
                    {
                        FishForThisDepthAndIsland.Add(depthByIsland[(int)island].FishDepthData[Depth].FishAtThisDepth[j]);
                    }
                }
            }
            else
            {
                for (int j = 0; j < depthByIsland[(int)island].FishDepthData[Depth].FishAtThisDepth.Count; j++)
                {
                    FishForThisDepthAndIsland.Add(depthByIsland[(int)island].FishDepthData[Depth].FishAtThisDepth[j]);
                }
            }

            return FishForThisDepthAndIsland;
        }

        public int GetPercentChance(Fish fish, Post_Data.Hero_Or_FriendName herotype, HookBait.HookBaitData hookbaitdata)
        {
            return fish.GetRarity(null, hookbaitdata);
        }

        /// <summary>
        /// When the catch mod's ceiling came from true rarity and SetSpeialBait accepts the bait,
        /// set and depth, the ceiling becomes UltraRare and the out flag is set. A fish at or under
        /// the ceiling adds its rarity number to TotalRarityValue. That number is halved below 50
        /// unless the drone is used, so 30 becomes 15.
        /// </summary>
        public bool CanCatchThisFishByRarity(GameController.CastingMechanic.CatchMod FinalCatchMod, FishSetCategory fishsubcategory,ref int TotalRarityValue, Fish fish, out bool FishMadeCatchableThroughSpecialBait, bool UseDrone)
        {
            FishMadeCatchableThroughSpecialBait = false;
            bool CanCatchThisFish = false;

            bool UsedTrueRarity;
            FishRarity currentrarity = FinalCatchMod.GetMaxRarity(out UsedTrueRarity);

            if (UsedTrueRarity)
            {
                FishMadeCatchableThroughSpecialBait = SpecialBaitModifier.SetSpeialBait(FinalCatchMod.BaitUID, fishsubcategory, false,fish.MinDepth);
                if (FishMadeCatchableThroughSpecialBait)
                {
                    currentrarity = FishRarity.UltraRare;
                }
            }
                
            if (fish.GetRarity() <= currentrarity)
            {
                CanCatchThisFish = true;

                int raritynumber = fish.GetRarityInt();

                if(raritynumber < 50 && UseDrone == false)
                {
                    raritynumber /= 2;
                }

                TotalRarityValue += raritynumber;
            }

            return CanCatchThisFish;
        }
           
        //HERO POWER SPECIAL INTERACTION
        public int GetFish(int CurrentDepth, Post_Data.Hero_Or_FriendName SelectedHero, WorldRenderer.Island.IslandName island, GameController.CastingMechanic.CatchMod FinalCatchMod, HookBait.HookBaitData hookdata, out bool USedPerfectBait, Player player)
        {
            // The first pass sums the weights of the catchable fish at this depth, and a value in
            // [0, total) is drawn. The second pass rebuilds the running total with identical calls
            // and takes the first fish whose total reaches the value. With weights 10 and 20, a
            // draw of 5 picks the first and 15 the second.
            int FishIndex = -1;


            int totalpossiblefish = 0;
          
            USedPerfectBait = false;
            for (int j = 0; j < depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth.Count; j++)
            {
                bool perfectbait;
                CanCatchThisFishByRarity(FinalCatchMod, (FishSetCategory)fish[depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth[j]].SetID, ref totalpossiblefish,
                    fish[depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth[j]], out perfectbait, player.Dr_One);
            }

            //We have our scaled maximum total, lets determine what this value is (Total Rairty Value:  Unique to each Depth.)
            int WhatValueAreWeAfterHere = Game1.Rnd.Next(0, totalpossiblefish);



            //Okay, lets look up this fish by this value pool.  One fish will ++
            totalpossiblefish = 0;
            bool Switch = false;
            for (int j = 0; j < depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth.Count; j++)
            {
                bool perfectbait;
                if (CanCatchThisFishByRarity(FinalCatchMod, (FishSetCategory)fish[depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth[j]].SetID, ref totalpossiblefish,
                    fish[depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth[j]], out perfectbait, player.Dr_One))
                {
                    if (WhatValueAreWeAfterHere <= totalpossiblefish && Switch == false)
                    {
                        Switch = true;
                        FishIndex = depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth[j];

                        if (!perfectbait)
                        {
                            break;
                        }
                        // Set only when the chosen fish was made catchable through special bait.
                        USedPerfectBait = true;
                        break;
                    }
                }


            }
            // Runs after the draw, so a matching special bait replaces the fish chosen above.
            CheckSPB(FinalCatchMod, island, CurrentDepth, ref FishIndex);

            //final caveat
            if (FishIndex == -1)
            {
                // No fish here was catchable and CheckSPB set none, so a random index from 0 to 99
                // is returned.
                return Game1.Rnd.Next(0, 100);
            }

            return FishIndex;
        }

        /// <summary>
        /// Only for the NRB, NURB and NVRB baits, draws again among fish at this depth whose rarity
        /// is exactly Rare, UltraRare or veryRare. Fish are weighted by their unhalved rarity
        /// numbers; with no match, FishIndex is left as it was.
        /// </summary>
        private void CheckSPB(GameController.CastingMechanic.CatchMod FinalCatchMod, WorldRenderer.Island.IslandName island, int CurrentDepth, ref int FishIndex)
        {
            bool Switch = false;
            //Special Bait Bonus:  
            if (FinalCatchMod.BaitUID == GameFlags.NRB || FinalCatchMod.BaitUID == GameFlags.NURB || FinalCatchMod.BaitUID == GameFlags.NVRB)
            {
                FishRarity findforrarity = FishRarity.Rare;
                if (FinalCatchMod.BaitUID == GameFlags.NURB)
                {
                    findforrarity = FishRarity.UltraRare;
                }
                else if (FinalCatchMod.BaitUID == GameFlags.NVRB)
                {
                    findforrarity = FishRarity.veryRare;
                }

                int totalRarityThatMatchesSPB = 0;

                for (int i = 0; i < depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth.Count; i++)
                {
                    if (fish[depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth[i]].GetRarity() == findforrarity)
                    {
                        totalRarityThatMatchesSPB += fish[depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth[i]].GetRarityInt();
                    }
                }

                //alright, there is atleast 1, lets see what values this SPB is hitting
                if (totalRarityThatMatchesSPB > 0)
                {
                    // Each matching weight is subtracted until the value is 0 or below. With
                    // weights 4 and 6, draws 0 to 4 pick the first and 5 to 9 the second; Switch
                    // keeps later fish from overwriting the pick.
                    int WhatRarityValue = Game1.Rnd.Next(0, totalRarityThatMatchesSPB);
                    for (int i = 0; i < depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth.Count; i++)
                    {
                        if (!Switch && fish[depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth[i]].GetRarity() == findforrarity)
                        {
                            WhatRarityValue -= fish[depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth[i]].GetRarityInt();
                            if (WhatRarityValue <= 0)
                            {
                                Switch = true;
                                FishIndex = depthByIsland[(int)island].FishDepthData[CurrentDepth].FishAtThisDepth[i];

                            }
                        }
                    }

                }
            }
        }
    }
}
