/*
 * Sprite for the TV icon at the top of the HUD. TinyTVManager supplies the draw position and hover
 * state each frame and calls SetPositionsOnRotate when the orientation flips.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.GameHUD.TinyTV
{
    class TinyTVIcon : GameObject
    {
        
        public TinyTVIcon(Player player)
        {
            DrawRect = new Microsoft.Xna.Framework.Rectangle(342, 171, 22, 27);

            base.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
        }

        public void UpdateTinyTVIcon()
        {
           
        }

        public void DrawTinyTVIcon(Vector2 Offset, bool IsMouseOver)    
        {
            float playerscale = 1;
            // Grows 20 percent while hovered.
            if (IsMouseOver)
            {
                playerscale = 1.2f;
            }

            base.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset, scale*playerscale, fAlpha);
        }

        public void SetPositionsOnRotate()
        {
            base.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
            // The origin is moved 8 units below the top centre, and the scale is recomputed for
            // the current rotation.
            DrawOrigin.Y += 8;
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(2.0f);
        }
    }
}
