/*
 * Reports an island-unlock analytics event when a hero is newly unlocked, tagged with the player's
 * gold and named from a list built on first use. Five heroes also set an island flag in the
 * player's EventsSent array, and the switch fixes which hero counts as which island. Each event
 * name is picked by a fixed list position, not by the hero's enum value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.PlayerDir;
using HockeyAppWrapper;

namespace DesertIslandFishing.Utils.Analytics_Folder
{
    class IslandCheckerAnalytics
    {
        /// <summary>
        /// Built once on the first call and kept for the rest of the run; the switch depends on its
        /// entry order.
        /// </summary>
        static List<string> HeroNameList;
        
        public static bool UnlockedSecondIsland = false;
        public static bool UnlockedThirdIsland = false;
        public static bool UnlockedFourthIsland = false; 
        public static bool UnlockedFifthIsland = false;
        public static bool UnlockedSixthIsland = false;

        /// <summary>
        /// The flags are set without being read first, so a hero passed in twice sends its event
        /// twice.
        /// </summary>
        public static void CheckIslandAnalytics(Hero_Or_FriendName newHero, Player player)
        {
            if (HeroNameList == null)
            {
                HeroNameList = new List<string>();
                HeroNameList.Add("Alex Selkirk Island Unlocked"); //0
                HeroNameList.Add("Artic Guy Island Unlocked"); //1
                HeroNameList.Add("Wizard Island Unlocked");
                HeroNameList.Add("Teata Island Unlocked");
                HeroNameList.Add("Coral Person Island Unlocked");
                HeroNameList.Add("Viking Person Island Unlocked");
                HeroNameList.Add("Treasure Hunter Island Unlocked");
                HeroNameList.Add("Morgan Island Unlocked");
                HeroNameList.Add("Count Island Unlocked");
                HeroNameList.Add("T Brightwell Island Unlocked");
                HeroNameList.Add("Sam Developer Island Unlocked");
            }

            // The guard compares the hero's integer value with the list size of 11, so heroes
            // valued 11 or more send nothing.
            if ( (int)newHero < HeroNameList.Count())
            {
                Dictionary<string, string> HockeyHashy = new Dictionary<string, string>();
                HockeyHashy.Add("Amount Of Gold", player.inventory.GetCoins(true).ToString());
                
                switch (newHero)
                {
                    // Only position 0 is used here, and no EventsSent flag is set.
                    case Hero_Or_FriendName.AlexSelkirk:
                        HockeyManager.HockeyTrackEvent(HeroNameList[0], HockeyHashy);
                        break;
                    case Hero_Or_FriendName.ArcticGuy:
                        HockeyManager.HockeyTrackEvent(HeroNameList[1], HockeyHashy);
                        // The island numbering follows this mapping, not the order of the cases:
                        // CoralPerson is second, ArcticGuy third, Teata fourth, Wizard fifth and
                        // VikingPerson sixth.
                        player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.UnlockedThirdIsland] = true;
                        break;
                    case Hero_Or_FriendName.Wizard:
                        HockeyManager.HockeyTrackEvent(HeroNameList[2], HockeyHashy);
                        player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.UnlockedFifthIsland] = true;
                        break;
                    case Hero_Or_FriendName.Teata:
                        HockeyManager.HockeyTrackEvent(HeroNameList[3], HockeyHashy);
                        player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.UnlockedFourthIsland] = true;
                        break;
                    case Hero_Or_FriendName.CoralPerson:
                        HockeyManager.HockeyTrackEvent(HeroNameList[4], HockeyHashy);
                        player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.UnlockedSecondIsland] = true;
                        break;
                    case Hero_Or_FriendName.VikingPerson:
                        HockeyManager.HockeyTrackEvent(HeroNameList[5], HockeyHashy);
                        player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.UnlockedSixthIsland] = true;
                        break;
                    // TreasureHunter and Count pass the guard but send no event.
                    case Hero_Or_FriendName.TreasureHunter:
                        break;
                    case Hero_Or_FriendName.Eric:
                        // Eric uses position 8 and R_Adkerson position 10; positions 6, 7 and 9
                        // are not picked by any case.
                        HockeyManager.HockeyTrackEvent(HeroNameList[8], HockeyHashy);
                        break;
                    case Hero_Or_FriendName.Count:
                        break;
                    case Hero_Or_FriendName.R_Adkerson:
                        HockeyManager.HockeyTrackEvent(HeroNameList[10], HockeyHashy);
                        break;
                    default:
                        break;
                }

            }           
        }
    }
}
