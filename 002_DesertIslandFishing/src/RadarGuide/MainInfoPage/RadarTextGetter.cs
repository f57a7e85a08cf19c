/*
 * Produces the radar page's text lines, as RadarDescriptor entries, for the fish set picked by
 * Radar_BestFish. GetSetText first has Radar_BestFish.GetBestFishIndex update its static results.
 * CreateStringForThisSet then reads the chosen set and adds a header line, plus one line for the
 * target fish from GetFishDesc unless the whole set is held. Header lines carry -1 as their fish
 * index, fish lines the fish's own index, and the island out value is the target fish's first
 * listed location.
 */
using DesertIslandFishing.WorldRenderer.Island;
using System;
using System.Collections.Generic;
using Localization = SEngine.Localization;
using DesertIslandFishing.FishingGameMode;

namespace DesertIslandFishing.RadarGuide.MainInfoPage
{
    class RadarTextGetter
    {
        private static string Text;

        internal static List<RadarDescriptor> GetSetText(Player player, out IslandName island)
        {
            // IslandName.Count is what the caller receives when no target fish is described, which
            // happens when the set is fully held.
            island = IslandName.Count;

            List<RadarDescriptor> Descriptors = new List<RadarDescriptor>();

            // Must run first, because the set and target read below come from the static fields it
            // sets.
            Radar_BestFish.GetBestFishIndex(player);

            Text = CreateStringForThisSet(player, Radar_BestFish.FishCategory_Set, ref Descriptors, ref island);

            return Descriptors;
        }

        private static string CreateStringForThisSet(Player player, int FishCategory, ref List<RadarDescriptor> Descriptors, ref IslandName islandname)
        {
            string FullStr = "";
            int FishLeftInCetagory = 0;
            // Counts fish in the set of which the player currently holds none, whether or not they
            // were ever caught. Example: a set of 5 with 3 held gives 2 in the header.
            for (int i = 0; i < player.fishdata.fishbyset[FishCategory].fish.Count; i++)
            {

                int QFish = player.fishdata.fishbyset[FishCategory].fish[i].THisFishIndex;

                if (player.collection.collectionentries[QFish].GetCurrentTotalHeld(true) <= 0)
                {
                    FishLeftInCetagory++;
                }
            }

            FullStr = Localization.Localization.GetText(2080);
            FullStr = String.Format(FullStr, FishCategories.GetFishCatagoryName((FishSetCategory)FishCategory, false), FishLeftInCetagory);


            bool IsTarget = true;
            // A fully held set yields one completion line and no fish lines.
            if (Radar_BestFish.HoldingFullSet)
            {
                FullStr = String.Format(Localization.Localization.GetText(2087), FishCategories.GetFishCatagoryName((FishSetCategory)FishCategory, false));
                Descriptors.Add(new RadarDescriptor(FullStr, -1));
                FullStr = "";
            }
            else
            {

                Descriptors.Add(new RadarDescriptor(FullStr, -1));
                FullStr = "";

                if (IsTarget)
                {

                    GetFishDesc(player, Radar_BestFish.FishIndexForRadarTarget, FishCategory, player.fishdata.fish[Radar_BestFish.FishIndexForRadarTarget].GetRarity(), ref Descriptors);
                    // Only the first entry of locations is used.
                    islandname = player.fishdata.fish[Radar_BestFish.FishIndexForRadarTarget].locations[0];

                }
                else
                {

                    for (int i = 0; i < player.fishdata.fishbyset[FishCategory].fish.Count; i++)
                    {
                        int QFish = player.fishdata.fishbyset[FishCategory].fish[i].THisFishIndex;
                        GetFishDesc(player, QFish, FishCategory, player.fishdata.fishbyset[FishCategory].fish[i].GetRarity(), ref Descriptors);
                    }
                }
            }

            return FullStr;
        }

        /// <summary>
        /// Adds a line only for a fish with none held. A fish never caught is named with
        /// placeholder text, and the line gives the island of its first location and its depth
        /// range; the ~~~~ and ~~ markers are written into the string unchanged.
        /// </summary>
        private static void GetFishDesc(Player player, int FishIndex, int FishCategory,
                                                        FishRarity rarity, ref List<RadarDescriptor> Descriptors)
        {
            string str = "";

            if (player.collection.collectionentries[FishIndex].GetCurrentTotalHeld(true) <= 0)
            {


                string outstr = Localization.Localization.GetText(2081);

                string FishName = player.fishdata.fish[FishIndex].GetFishName();

                if (player.collection.collectionentries[FishIndex].HasBeenCaughtAtLeastOnce() == false)
                {
                    FishName = Localization.Localization.GetText(699);
                }

                str += "~~~~";
                outstr = String.Format(outstr, FishName,
                                IslandData.GetIslandNameToString(player.fishdata.fish[FishIndex].locations[0]),
                                player.fishdata.fish[FishIndex].MinDepth,
                                player.fishdata.fish[FishIndex].MaxDepth);
                str += outstr;

                outstr = "";

                // The caught-count text is appended only when the total is nonzero. Example: a
                // fish caught twice but held 0 gets it, formatted with 2.
                int CaughtOnce = player.collection.collectionentries[FishIndex].TotalCaught.SmartGetValue(true, 0);

                if (CaughtOnce != 0)
                {
                    outstr = String.Format(Localization.Localization.GetText(2084), CaughtOnce);
                }

                str += "~~";

                str += outstr;

                Descriptors.Add(new RadarDescriptor(str, FishIndex));
                str = "";

            }
        }


    }
}
