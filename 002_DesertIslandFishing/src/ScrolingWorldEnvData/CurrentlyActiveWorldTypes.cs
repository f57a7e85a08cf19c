/*
 * Keeps one static OceanType, starting as Default_Blue, that any code can read or change without
 * an instance.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DesertIslandFishing.ScrollingWorld.Generic;
using DesertIslandFishing.Game.World.Ocean;
using DesertIslandFishing.Game;




namespace DesertIslandFishing.ScrolingWorldEnvData
{
    class CurrentlyActiveWorldTypes
    {
        internal static OceanType CurrentlyActive_OceanType = OceanType.Default_Blue;
    }
}
