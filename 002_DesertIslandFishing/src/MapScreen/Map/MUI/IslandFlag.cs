/*
 * Declares a map-screen GameObject built from an integer percentage, with no members of its own.
 */
using DesertIslandFishing.WorldRenderer.Island;
using SEngine;
using SEngine.Rendering;
namespace DesertIslandFishing.MapScreen.Map.MUI
{
    class IslandFlag : GameObject
    {
        public IslandFlag(int Percentage)
        {
        }
    }
}
