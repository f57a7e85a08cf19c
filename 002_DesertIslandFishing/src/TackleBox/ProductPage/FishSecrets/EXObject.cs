/*
 * Draws the small badge shown on exclusive secret frames. Locking it dims it to 0.4 alpha and
 * switches its source to row Y 11 of the sheet.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.TackleBox.ProductPage.FishSecrets
{
    class EXObject:GameObject
    {
        public EXObject()
        {
            DrawRect = new Microsoft.Xna.Framework.Rectangle(217, 0, 10, 10);
        }

        public void UpdateEXObject()
        {

        }

        public void SetLocked()
        {
            SetAlpha(0.4f);
            DrawRect.Y = 11;
        }

        public void DrawEXObject(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
        }

        public void SetPositionsOnRotate(float ParentScale)
        {
            // The origin is fixed rather than centred, so the badge sits offset from the parent
            // frame's location, and it takes the parent's scale.
            DrawOrigin = new Vector2(15.5f, 11f);
            scale = ParentScale;
        }
    }
}
