/*
 * Sends at most one fish-count milestone event per call, tagged with the player's gold, and marks
 * that milestone's EventsSent flag so it is not sent again. The thresholds are checked as an
 * else-if chain from the lowest, so a player who passes several thresholds at once catches up one
 * milestone per call.
 */
using System.Collections.Generic;
using DesertIslandFishing.PlayerDir;
using HockeyAppWrapper;

namespace DesertIslandFishing.Utils.Analytics_Folder
{
    class FishCheckerAnalytics
    {
        /// <summary>
        /// Called with the player whose fish count and stored flags are checked; it reads the count
        /// several times and does not cache it.
        /// </summary>
        public static void FishWhichWereCaughtAnalytics( Player player )
        {
            Dictionary<string, string> HockeyHashy = new Dictionary<string, string>();
            // Gold is attached as a string property to whichever event gets sent.
            HockeyHashy.Add("Amount Of Gold", player.inventory.GetCoins(true).ToString()); 

            // Example: 120 fish with no flags sent; the first call sends the 50 milestone, and the
            // next call, now skipping 50, sends the 100 milestone.
            if (player.stats.GetFishCaught() >= 50 && !player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.HasCaught50Fish])
            {
                // The event name uses the actual count, not the threshold, e.g. "120 Fish
                // caught!".
                HockeyManager.HockeyTrackEvent(player.stats.GetFishCaught().ToString() + " Fish caught!", HockeyHashy);
                // The flag is set after sending and is stored in the player's stats.
                player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.HasCaught50Fish] = true;
            }
            else if (player.stats.GetFishCaught() >= 100 && !player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.HasCaught100Fish])
            {
                HockeyManager.HockeyTrackEvent(player.stats.GetFishCaught().ToString() + " Fish caught!", HockeyHashy);
                player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.HasCaught100Fish] = true;
            }
            else if (player.stats.GetFishCaught() >= 200 && !player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.HasCaught200Fish])
            {
                HockeyManager.HockeyTrackEvent(player.stats.GetFishCaught().ToString() + " Fish caught!", HockeyHashy);
                player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.HasCaught200Fish] = true;
            }
            else if (player.stats.GetFishCaught() >= 300 && !player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.HasCaught300Fish])
            {
                HockeyManager.HockeyTrackEvent(player.stats.GetFishCaught().ToString() + " Fish caught!", HockeyHashy);
                player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.HasCaught300Fish] = true;
            }
            else if (player.stats.GetFishCaught() >= 500 && !player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.HasCaught500Fish])
            {
                HockeyManager.HockeyTrackEvent(player.stats.GetFishCaught().ToString() + " Fish caught!", HockeyHashy);
                player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.HasCaught500Fish] = true;
            }
            else if (player.stats.GetFishCaught() >= 1000 && !player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.HasCaught1000Fish])
            {
                HockeyManager.HockeyTrackEvent(player.stats.GetFishCaught().ToString() + " Fish caught!", HockeyHashy);
                player.stats.analyticsProgress.EventsSent[(int)AnalyticsEnumList.ANALYTICS_ENUM_LIST.HasCaught1000Fish] = true;
            }
            
        }
    }
}
