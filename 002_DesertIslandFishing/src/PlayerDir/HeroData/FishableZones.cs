/*
 * Holds an island name and an empty list of Vector2Int values, both private and set only in the
 * constructor.
 */
using System.Collections.Generic;

using SEngine;

using DesertIslandFishing.WorldRenderer.Island;

namespace DesertIslandFishing.PlayerDir.HeroData
{
    class FishableZones
    {
        IslandName islandname;

        List<Vector2Int> TemptDepths = new List<Vector2Int>();

        public FishableZones(IslandName _islandname)
        {
            islandname = _islandname;
            TemptDepths = new List<Vector2Int>();
        }
    }
}
