/*
 * Holds the static ShowingPercentageChanceToFind flag, which starts true; the constructor does
 * nothing.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine.Rendering;

using SEngine;
using DesertIslandFishing.GeneralUI.GameHUD.Gold;
using DesertIslandFishing.CatchOfTheDay;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.FishMap.FishMapArray.FogOfSea;

namespace DesertIslandFishing.FishMap.FishMapArray
{
  class StatDisplayMaster
  {
    internal static bool ShowingPercentageChanceToFind = true; 
    public StatDisplayMaster()
    {
      
    }
  }
}
