/*
 * Sends a tradeset-completed event named after TypeOfSet cast to FishSetCategory and tagged with
 * the selected hero; it keeps no sent flag, so every call sends.
 */
using System;
using System.Collections.Generic;
using DesertIslandFishing.PlayerDir;
using HockeyAppWrapper;

namespace DesertIslandFishing.Utils.Analytics_Folder
{
    class TradesetCheckerAnalytics
    {
        public static void CheckTradesetsAnalytics( Player player, int TypeOfSet  )
        {
            Dictionary<string, string> HockeyHashy = new Dictionary<string, string>();
            HockeyHashy.Add("Trade Set Completed By", player.herocontainer.GetCurentlySelectedHero().ToString()); 
            HockeyManager.HockeyTrackEvent("Tradeset Completed Index " + (FishSetCategory)TypeOfSet, HockeyHashy);            
        }
    }
}
