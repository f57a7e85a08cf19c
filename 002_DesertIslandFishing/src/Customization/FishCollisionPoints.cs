/*
 * Stores Vector2 points as one list of lists and one flat list.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Customization
{
    partial class FishCollisionPoints
    {
        List<List<Vector2>> l;
        List<Vector2> p;
    }
}
