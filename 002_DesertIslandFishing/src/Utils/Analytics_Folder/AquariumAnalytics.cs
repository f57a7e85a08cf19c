/*
 * Sends aquarium events through HockeyManager. The buy event is named after the tank layout, and
 * the collect event is named by fish index and carries the fish name mapped to the amount given.
 */
using DesertIslandFishing.Aquarium.Environment.FishTanks;
using DesertIslandFishing.Aquarium.Environment.FishTanks.Tank;
using HockeyAppWrapper;
using System;
using System.Collections.Generic;

namespace DesertIslandFishing.Utils.Analytics_Folder
{
    class AquariumAnalytics
    {
        public static void AnalyticsHasBoughtNewTank(TankLayout TypeOfTank)
        {
            HockeyManager.HockeyTrackEvent("AquariumBuy " + TypeOfTank.ToString());
        }

        public static void AnalyticsCollectForThisFish(Player player, int AmountGiven, int FishIndex)
        {
            Dictionary<string, string> FishBought = new Dictionary<string, string>
            {
                { player.fishdata.fish[FishIndex].GetFishName(), "Price: "+ AmountGiven.ToString() }
            };

            HockeyManager.HockeyTrackEvent("Fish Index: " + FishIndex.ToString(), FishBought);

        }
    }
}
