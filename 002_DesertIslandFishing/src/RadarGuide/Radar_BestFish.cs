/*
 * Picks the fish the radar points at. It first chooses trades by type: normal customer trades, or
 * if there are none, threshold trades, or if none, giant threshold trades. Among those, it favours
 * the set with the fewest never-caught fish. Within that set it picks a fish the player holds none
 * of. The results go into static fields other radar screens read: the set, the target fish index
 * and whether the whole set is held.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.WorldRenderer.Island;
using System;
using System.Collections.Generic;

namespace DesertIslandFishing.RadarGuide
{
    class Radar_BestFish
    {
        /// <summary>
        /// Stays -1 when no fish is chosen, which is what happens when every fish in the chosen set
        /// is held.
        /// </summary>
        internal static int FishIndexForRadarTarget = -1;
        internal static bool HoldingFullSet;
        internal static int FishCategory_Set;
        internal static bool SomethingIsNotReady_SowRedRader;

        internal static void GetBestFishIndex(Player player)
        {
            List<int> ValidTrades = new List<int>();

            for (int i = 0; i < player.trades.CurrentTrades.Count; i++)
            {
                if (player.trades.CurrentTrades[i].catchtype == CatchType.CustomerNormal)
                {
                    ValidTrades.Add(i);
                }
            }

            // Each lower-priority type is tried only when no trade of a higher type was found.
            if (ValidTrades.Count==0)
            {
                for (int i = 0; i < player.trades.CurrentTrades.Count; i++)
                {
                    if (player.trades.CurrentTrades[i].catchtype == CatchType.IsThreshholdCatch)
                    {
                        ValidTrades.Add(i);
                    }

                }
            }

            if (ValidTrades.Count == 0)
            {
                for (int i = 0; i < player.trades.CurrentTrades.Count; i++)
                {
                    if (player.trades.CurrentTrades[i].catchtype == CatchType.IsGiantThresholdCatch)
                    {
                        ValidTrades.Add(i);
                    }

                }
            }
            

            int Counts= ValidTrades.Count;

            
            int LeastFishInSet = -1;
            for (int i = 0; i < ValidTrades.Count; i++)
            {
                int FishAvilable= HasThisSetsBeenCaughtBefore(player, ValidTrades[i]);
                // Finds the lowest count of never-caught fish; for counts 3, 1 and 1, the least is
                // 1.
                if (LeastFishInSet==-1 || FishAvilable < LeastFishInSet)
                {
                    LeastFishInSet = FishAvilable;
                }
            }

           

            //has to be completable
            bool IsCompletable = false;
            for (int i = 0; i < ValidTrades.Count; i++)
            {
                if (LeastFishInSet == HasThisSetsBeenCaughtBefore(player, ValidTrades[i]))
                {
                    // Only the first trade with the least count sets the set, so with counts 3, 1
                    // and 1 the second trade wins. If no trade qualified, FishCategory_Set keeps
                    // its value from an earlier call.
                    if (IsCompletable == false)
                    {
                        IsCompletable = true;
                        FishCategory_Set = (int)player.trades.CurrentTrades[ValidTrades[i]].FishCategory;
                    }
                   
                }

                if (player.trades.CurrentTrades[ValidTrades[i]].FishCategory == FishSetCategory.IslandDebris)
                {
                    // A debris trade whose set was never completed overrides that choice, even
                    // when it comes later in the list.
                    if (player.trades.HowManyTimesHasTheSetBeenCompletes(FishSetCategory.IslandDebris) == 0)
                    {
                        IsCompletable = true;
                        FishCategory_Set = (int)player.trades.CurrentTrades[ValidTrades[i]].FishCategory;
                    }
                }
            }

           
            List<int> IndexOfBestOptions = new List<int>();

            int LatestFishIndexSinceDidntKnowItExisted = -1;

            HoldingFullSet = true;
            for (int i = 0; i < player.fishdata.fishbyset[FishCategory_Set].fish.Count; i++)
            {
                int FishIndex = player.fishdata.fishbyset[FishCategory_Set].fish[i].THisFishIndex;
                // Any fish held zero times means the full set is not held, and that fish becomes a
                // candidate.
                if (player.collection.collectionentries[FishIndex].GetCurrentTotalHeld(true) <= 0)
                {
                    HoldingFullSet = false;
                    IndexOfBestOptions.Add(FishIndex);
                   
                    // Among the candidates, the last one in set order that has been caught before
                    // wins.
                    if (player.collection.collectionentries[FishIndex].HasBeenCaughtAtLeastOnce())
                    {
                        LatestFishIndexSinceDidntKnowItExisted = FishIndex;
                       
                    }
                }
            }
            if (LatestFishIndexSinceDidntKnowItExisted < 0)
            {
                // If no candidate was caught before, the one with the smallest MinDepth is chosen.
                // The strict less-than keeps the first on ties, so depths 30, 10 and 10 pick the
                // second.
                int LeastDeepestDepth = -1;
                int Index=-1;
                for (int i = 0; i < IndexOfBestOptions.Count; i++)
                {
                    if (player.fishdata.fish[IndexOfBestOptions[i]].MinDepth < LeastDeepestDepth || LeastDeepestDepth == -1)
                    {
                        LeastDeepestDepth = player.fishdata.fish[IndexOfBestOptions[i]].MinDepth;
                        Index= IndexOfBestOptions[i];
                    }
                }
                LatestFishIndexSinceDidntKnowItExisted = Index;
            }
            if (LatestFishIndexSinceDidntKnowItExisted == -1)
            {
                if (HoldingFullSet == false)
                {
                    LatestFishIndexSinceDidntKnowItExisted = player.fishdata.fishbyset[FishCategory_Set].fish[0].THisFishIndex;
                }
            }

            FishIndexForRadarTarget = LatestFishIndexSinceDidntKnowItExisted;
        }

        static int HasThisSetsBeenCaughtBefore(Player player, int TradeSet)
        {
            int Count = 0;
            // Counts the fish in the trade's set that have never been caught; a lower count means
            // fewer new fish to find.
            for (int i = 0; i < player.fishdata.fishbyset[(int)player.trades.CurrentTrades[TradeSet].FishCategory].fish.Count; i++)
            {
                if (player.collection.collectionentries[player.fishdata.fishbyset[(int)player.trades.CurrentTrades[TradeSet].FishCategory].fish[i].THisFishIndex].HasBeenCaughtAtLeastOnce()==false)
                {
                    Count++;
                }
            }


            return Count;
        }
        

    }
}
