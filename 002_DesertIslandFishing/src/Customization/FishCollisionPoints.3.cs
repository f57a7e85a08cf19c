using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.WorldRenderer.Island;
using DesertIslandFishing.WorldRenderer;
using DesertIslandFishing.Customization.IslandDrop;
using DesertIslandFishing.TackleBox;
using DesertIslandFishing.Customization.CustUI;

namespace DesertIslandFishing.Customization
{
    partial class FishCollisionPoints
    {
        public List<Vector2> GetFishColliderPoints(int index) 
        {
            // l is filled by SetupCollisionPoints. Throws if index is outside the loaded lists; no bounds check is done here.
            return l[index];
        }

        public FishCollisionPoints()
        {
        }
    }
}
