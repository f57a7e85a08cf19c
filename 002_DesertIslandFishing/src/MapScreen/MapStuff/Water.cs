/*
 * Tiles a water sprite three times side by side from a starting point, spacing the copies by the
 * scaled sprite width.
 */
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.MapScreen.MapStuff
{
    class Water : SEngine.GameObject
    {

        float Width;

        public Water()
        {

            DrawRect = new Rectangle(855, 1, 168, 385);

        }

        public void DrawWater(Vector2 StartPosition)
        {

            for (int i = 0; i < 3; i++)
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet,StartPosition);
                StartPosition.X += Width;
            }

        }

        public void SetPositionsOnRotate()
        {

            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2);
            // Width is zero until this runs, so before the first layout all three copies would
            // draw in the same place.
            Width = DrawRect.Width;
            Width *= scale;

        }
    }
}
