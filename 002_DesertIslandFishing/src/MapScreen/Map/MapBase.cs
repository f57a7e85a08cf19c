/*
 * Holds the water backdrop behind the islands and passes drawing and rotation on to it; MapOrigin
 * stays at its default zero in this class, so the water is drawn at the offset passed in.
 */
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.MapScreen.MapStuff;

namespace DesertIslandFishing.MapScreen.Map
{
    class MapBase : GameObject
    {

        Water water;

        Vector2 MapOrigin;

        public MapBase()
        {

          
            water = new Water();
        }

        public void UpdateMapBase()
        {


        }

        public void DrawMapBase(Vector2 Offset)
        {

            water.DrawWater(MapOrigin + Offset);

        }

        public void SetPositionsOnRotate()
        {

          
            water.SetPositionsOnRotate();

        }


    }
}
