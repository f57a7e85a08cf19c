using Microsoft.Xna.Framework;
using System.Collections.Generic;
using SEngine.Physics;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.Loaders;
using SEngine.Rendering;
using DesertIslandFishing.WorldRenderer.Island;
using DesertIslandFishing.WorldRenderer;
using DesertIslandFishing.Customization.IslandDrop;
using DesertIslandFishing.TackleBox;
using DesertIslandFishing.WorldRenderer.Fish;
using DesertIslandFishing.Customization.CustUI;

namespace DesertIslandFishing.Customization
{
    partial class FishCollisionPoints
    {
        /// <summary>
        /// One list of collider points per item index, looked up by the item's index into the fish
        /// data.
        /// </summary>
        List<List<Vector2>> colliderPoints;

        public List<Vector2> GetFishColliderPoints(int index) 
        {
            // Throws if index is outside the loaded lists; no bounds check is done here.
            return colliderPoints[index];
        }

        public FishCollisionPoints()
        {
        }
    }
}
