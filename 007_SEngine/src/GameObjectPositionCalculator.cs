using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// Works out where and how large an object lands on the screen, in pixels, and whether it is
    /// on screen at all; PrecalculatedDraw then draws with that result. Positions come in
    /// reference units (see Sengine) and are mapped per axis; sprite scale is multiplied by
    /// Sengine.PixelScale so sprites keep their shape.
    /// </summary>
    public class GameObjectPositionCalculator
    {
        public Vector2 ScreenPosition;
        public Vector2 ScreenScale;
        public bool IsOnScreen = true;

        /// <summary>
        /// A screen-space object: vLocation plus Offset.
        /// </summary>
        public void SetPositions(GameObject go, Vector2 Offset, bool CheckCull)
        {
            this.SetFromReference(go, go.vLocation + Offset, go.scale, CheckCull);
        }
        /// <summary>
        /// A world object seen through the camera; Zoom scales the sprite.
        /// </summary>
        public void UpdateWorldOffsetDrawPositions(GameObject go, Vector2 Offset, float Zoom, bool CheckCull)
        {
            this.SetFromReference(go, RenderMath.TranslateWorldSpaceToScreenSpace(go.vLocation) + Offset, go.scale * Zoom, CheckCull);
        }
        /// <summary>
        /// A world object at a Z depth (see RenderMath). IgnoreZoom keeps the sprite at its own
        /// scale however far the camera zooms.
        /// </summary>
        public void UpdateWorldOffsetDistanceDrawPosition(GameObject go, Vector2 Offset, float ZDepthInverted, bool XOnly, bool YOnly, bool CheckCull, bool IgnoreZoom)
        {
            Vector2 position = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(go.vLocation, ZDepthInverted, XOnly, YOnly, Offset.X, Offset.Y);
            float zoom = IgnoreZoom ? 1f : Sengine.WorldOriginandScale.Z;
            this.SetFromReference(go, position, go.scale * zoom, CheckCull);
        }
        public void SetFromReference(GameObject go, Vector2 ReferencePosition, float Scale, bool CheckCull)
        {
            this.SetFromReference(go, ReferencePosition, new Vector2(Scale * Sengine.PixelScale), CheckCull);
        }
        /// <summary>
        /// PixelScale is the final scale in screen pixels per texture pixel on each axis.
        /// </summary>
        public void SetFromReference(GameObject go, Vector2 ReferencePosition, Vector2 PixelScale, bool CheckCull)
        {
            this.ScreenPosition = ReferencePosition * Sengine.ScreenRatio;
            this.ScreenScale = PixelScale;
            this.IsOnScreen = true;
            if (CheckCull)
            {
                // A circle round the origin that holds the rectangle at any rotation.
                float reach = System.Math.Max(go.DrawRect.Width, go.DrawRect.Height) * System.Math.Max(System.Math.Abs(PixelScale.X), System.Math.Abs(PixelScale.Y)) * 1.5f;
                Vector2 screen = Game1.ScreenResolution;
                this.IsOnScreen = this.ScreenPosition.X > -reach && this.ScreenPosition.Y > -reach && this.ScreenPosition.X < screen.X + reach && this.ScreenPosition.Y < screen.Y + reach;
            }
        }
        /// <summary>
        /// Draws DrawRect of the texture with the last calculated position, in the object's
        /// colour, alpha, rotation and origin. Nothing is drawn when culled.
        /// </summary>
        public void PrecalculatedDraw(SpriteBatch spritebatch, Texture2D texture, BObject obj, Rectangle DrawRect)
        {
            if (this.IsOnScreen)
            {
                spritebatch.Draw(texture, this.ScreenPosition, DrawRect, obj.GetColour() * obj.fAlpha, obj.Rotation, obj.DrawOrigin, this.ScreenScale, SpriteEffects.None, 0f);
            }
        }
    }
}
