/*
 * Sends a rod-unlock event named from an eight-entry list, built on first use and indexed by the
 * rod's enum value. The event is tagged with the number of fish caught so far. Rods valued 8 or
 * more send nothing, and no sent flag is kept, so repeated calls send again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DesertIslandFishing.Rods;
using DesertIslandFishing.PlayerDir;
using HockeyAppWrapper;

namespace DesertIslandFishing.Utils.Analytics_Folder
{
    class RodCheckerAnalytics
    {
        static List<string> RodCheckerList;

        public static void CheckRodAnalytics(RodType CheckRod, Player player)
        {
            if (RodCheckerList == null)
            {
                RodCheckerList = new List<string>();
                RodCheckerList.Add("Unlocked Starting Rod"); //0
                RodCheckerList.Add("Unlocked Bamboo Rod"); //1
                RodCheckerList.Add("Unlocked Wooden Rod");
                RodCheckerList.Add("Unlocked AntlerRod");
                RodCheckerList.Add("Unlocked Good Rod");
                RodCheckerList.Add("Unlocked Chestnut Rod");
                RodCheckerList.Add("Unlocked Golf Club Rod");
                RodCheckerList.Add("Unlocked Super Rod"); //7
            }

            
            if( (int)CheckRod < RodCheckerList.Count() )
            {
                Dictionary<string, string> HockeyHashy = new Dictionary<string, string>();
                HockeyHashy.Add("Amount Of Fish Caught so Far", player.stats.GetFishCaught().ToString()); 
                // The name gets " by " and the selected hero's enum name appended; list positions
                // must follow RodType's order.
                HockeyManager.HockeyTrackEvent(RodCheckerList[(int)CheckRod] + " by " + player.herocontainer.GetCurentlySelectedHero().ToString(), HockeyHashy);
            }

        }
    }
}
