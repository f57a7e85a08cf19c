using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// A sprite: the DrawRect of a texture drawn at vLocation (reference units, see Sengine) with
    /// the BObject scale, origin, rotation, colour and alpha. Draw places it on the screen; the
    /// WorldOffset draws place it in the world through the camera, at its Z depth for the
    /// WorldOffsetDistance draws.
    /// </summary>
    public class GameObject : BObject
    {
        public Rectangle DrawRect;
        public bool bActive;

        private float ZDepth;
        /// <summary>
        /// 1 - ZDepth: the share of the camera movement this object follows.
        /// </summary>
        public float ZDepth_Inverted = 1f;

        private GameObjectPositionCalculator drawcalculator = new GameObjectPositionCalculator();

        public GameObject()
        {
            this.scale = 1f;
            this.SetDefaults();
        }

        // ----------- Origin ------------

        public void SetDrawOriginToCentre()
        {
            this.DrawOrigin = new Vector2(this.DrawRect.Width * 0.5f, this.DrawRect.Height * 0.5f);
        }
        public void SetDrawOriginToPoint(DrawOriginPosition position)
        {
            float w = this.DrawRect.Width;
            float h = this.DrawRect.Height;
            switch (position)
            {
                case DrawOriginPosition.TopLeft: this.DrawOrigin = Vector2.Zero; break;
                case DrawOriginPosition.TopCentre: this.DrawOrigin = new Vector2(w * 0.5f, 0f); break;
                case DrawOriginPosition.TopRight: this.DrawOrigin = new Vector2(w, 0f); break;
                case DrawOriginPosition.CentreLeft: this.DrawOrigin = new Vector2(0f, h * 0.5f); break;
                case DrawOriginPosition.Centre: this.DrawOrigin = new Vector2(w * 0.5f, h * 0.5f); break;
                case DrawOriginPosition.RightCentre: this.DrawOrigin = new Vector2(w, h * 0.5f); break;
                case DrawOriginPosition.BottomLeft: this.DrawOrigin = new Vector2(0f, h); break;
                case DrawOriginPosition.BottomCentre: this.DrawOrigin = new Vector2(w * 0.5f, h); break;
                case DrawOriginPosition.BottomRight: this.DrawOrigin = new Vector2(w, h); break;
            }
        }

        // ----------- Depth ------------

        /// <summary>
        /// 0 is the camera plane; towards 1 is further away and scrolls slower; below 0 is nearer
        /// and scrolls faster.
        /// </summary>
        public void SetZDepth(float _ZDepth)
        {
            this.ZDepth = _ZDepth;
            this.ZDepth_Inverted = 1f - _ZDepth;
        }
        public float GetZDepth()
        {
            return this.ZDepth;
        }

        // ----------- Screen-space draws ------------

        public void Draw(SpriteBatch spritebatch, Texture2D texture)
        {
            this.Draw(spritebatch, texture, Vector2.Zero);
        }
        public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Offset)
        {
            this.DrawAt(spritebatch, texture, this.vLocation + Offset, this.scale, this.Rotation, this.DrawRect, this.fAlpha, this.GetColour(), this.DrawOrigin);
        }
        /// <summary>
        /// A scale per axis in reference units: (1024, 1) stretches a one pixel rectangle across
        /// the reference width.
        /// </summary>
        public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Offset, Vector2 vScale)
        {
            this.DrawAt(spritebatch, texture, this.vLocation + Offset, vScale, this.Rotation, this.DrawRect, this.fAlpha, this.GetColour(), this.DrawOrigin);
        }
        public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Offset, float Scale, float Alpha)
        {
            this.DrawAt(spritebatch, texture, this.vLocation + Offset, Scale, this.Rotation, this.DrawRect, Alpha, this.GetColour(), this.DrawOrigin);
        }
        public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Offset, Vector2 vScale, float Alpha)
        {
            this.DrawAt(spritebatch, texture, this.vLocation + Offset, vScale, this.Rotation, this.DrawRect, Alpha, this.GetColour(), this.DrawOrigin);
        }
        /// <summary>
        /// PositionIsAbsolute: Position is where the object goes; otherwise it is an offset from
        /// vLocation.
        /// </summary>
        public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Position, float Scale, float _Rotation, bool PositionIsAbsolute)
        {
            this.DrawAt(spritebatch, texture, PositionIsAbsolute ? Position : this.vLocation + Position, Scale, _Rotation, this.DrawRect, this.fAlpha, this.GetColour(), this.DrawOrigin);
        }
        public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Position, float Scale, float _Rotation, bool PositionIsAbsolute, Rectangle _DrawRect, float Alpha, Color colour)
        {
            this.DrawAt(spritebatch, texture, PositionIsAbsolute ? Position : this.vLocation + Position, Scale, _Rotation, _DrawRect, Alpha, colour, this.DrawOrigin);
        }
        public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Position, Vector2 vScale, float _Rotation, bool PositionIsAbsolute, Rectangle _DrawRect, float Alpha, Color colour, Vector2 Origin)
        {
            this.DrawAt(spritebatch, texture, PositionIsAbsolute ? Position : this.vLocation + Position, vScale, _Rotation, _DrawRect, Alpha, colour, Origin);
        }
        /// <summary>
        /// Position is where the object goes, drawn with the given rectangle, alpha and colour.
        /// </summary>
        public void Draw(SpriteBatch spritebatch, Texture2D texture, Vector2 Position, Vector2 vScale, float _Rotation, Rectangle _DrawRect, float Alpha, Color colour)
        {
            this.DrawAt(spritebatch, texture, Position, vScale, _Rotation, _DrawRect, Alpha, colour, this.DrawOrigin);
        }

        // ----------- World draws ------------

        public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D texture)
        {
            this.WorldOffsetDraw(spritebatch, texture, this.vLocation, this.scale, this.Rotation);
        }
        /// <summary>
        /// WorldPosition is seen through the camera; the sprite is scaled by the zoom.
        /// </summary>
        public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D texture, Vector2 WorldPosition, float Scale, float _Rotation)
        {
            this.DrawAt(spritebatch, texture, RenderMath.TranslateWorldSpaceToScreenSpace(WorldPosition), Scale * Sengine.WorldOriginandScale.Z, _Rotation, this.DrawRect, this.fAlpha, this.GetColour(), this.DrawOrigin);
        }
        /// <summary>
        /// vScale is a sprite scale per axis (as the float scale, not reference units), so (-s, s)
        /// draws the sprite mirrored at its own shape.
        /// </summary>
        public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D texture, Vector2 WorldPosition, Vector2 vScale, float _Rotation)
        {
            this.DrawAt(spritebatch, texture, RenderMath.TranslateWorldSpaceToScreenSpace(WorldPosition), vScale * Sengine.WorldOriginandScale.Z * Sengine.PixelScale / Sengine.ScreenRatio, _Rotation, this.DrawRect, this.fAlpha, this.GetColour(), this.DrawOrigin);
        }
        /// <summary>
        /// Draws at the object's depth (see RenderMath); XOnly / YOnly let only that axis follow
        /// the camera.
        /// </summary>
        public void WorldOffsetDistanceDraw(SpriteBatch spritebatch, Texture2D texture, bool CheckCull, bool XOnly, bool YOnly)
        {
            this.drawcalculator.UpdateWorldOffsetDistanceDrawPosition(this, Vector2.Zero, this.ZDepth_Inverted, XOnly, YOnly, CheckCull, false);
            this.drawcalculator.PrecalculatedDraw(spritebatch, texture, this, this.DrawRect);
        }
        public void WorldOffsetDistanceDraw(SpriteBatch spritebatch, Texture2D texture, bool XOnly, bool YOnly, bool CheckCull, bool IgnoreZoom)
        {
            this.drawcalculator.UpdateWorldOffsetDistanceDrawPosition(this, Vector2.Zero, this.ZDepth_Inverted, XOnly, YOnly, CheckCull, IgnoreZoom);
            this.drawcalculator.PrecalculatedDraw(spritebatch, texture, this, this.DrawRect);
        }
        public void WorldOffsetDistanceDraw(SpriteBatch spritebatch, Texture2D texture, bool CheckCull, Vector2 vScale, bool IgnoreZoom, bool XOnly, bool YOnly)
        {
            this.WorldOffsetDistanceDraw(spritebatch, texture, CheckCull, vScale, IgnoreZoom, this.vLocation, false, XOnly, YOnly, 0);
        }
        /// <summary>
        /// vScale is per axis in reference units. PixelSnap above 0 rounds the screen position to
        /// multiples of that many pixels, so pixel art does not shimmer while scrolling.
        /// </summary>
        public void WorldOffsetDistanceDraw(SpriteBatch spritebatch, Texture2D texture, bool CheckCull, Vector2 vScale, bool IgnoreZoom, Vector2 WorldPosition, bool FlipHorizontally, bool XOnly, bool YOnly, int PixelSnap)
        {
            Vector2 position = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(WorldPosition, this.ZDepth_Inverted, XOnly, YOnly, 0f, 0f);
            float zoom = IgnoreZoom ? 1f : Sengine.WorldOriginandScale.Z;
            Vector2 pixelscale = vScale * zoom * Sengine.ScreenRatio;
            if (FlipHorizontally)
            {
                pixelscale.X = -pixelscale.X;
            }
            this.drawcalculator.SetFromReference(this, position, pixelscale, CheckCull);
            if (PixelSnap > 0)
            {
                this.drawcalculator.ScreenPosition = new Vector2((float)System.Math.Round(this.drawcalculator.ScreenPosition.X / PixelSnap) * PixelSnap, (float)System.Math.Round(this.drawcalculator.ScreenPosition.Y / PixelSnap) * PixelSnap);
            }
            this.drawcalculator.PrecalculatedDraw(spritebatch, texture, this, this.DrawRect);
        }
        public void WorldOffsetTileDrawObject(SpriteBatch spritebatch, Texture2D texture)
        {
            this.WorldOffsetTileDrawObject(spritebatch, texture, false, false, false);
        }
        /// <summary>
        /// Repeats DrawRect side by side across the whole screen width, lined up with the object's
        /// place at its depth, so a strip of ground scrolls without an end.
        /// </summary>
        public void WorldOffsetTileDrawObject(SpriteBatch spritebatch, Texture2D texture, bool XOnly, bool YOnly, bool IgnoreZoom)
        {
            this.drawcalculator.UpdateWorldOffsetDistanceDrawPosition(this, Vector2.Zero, this.ZDepth_Inverted, XOnly, YOnly, false, IgnoreZoom);
            float tilewidth = this.DrawRect.Width * this.drawcalculator.ScreenScale.X;
            if (tilewidth <= 0f)
            {
                return;
            }
            Vector2 first = this.drawcalculator.ScreenPosition;
            first.X -= this.DrawOrigin.X * this.drawcalculator.ScreenScale.X;
            first.X = first.X % tilewidth;
            if (first.X > 0f)
            {
                first.X -= tilewidth;
            }
            first.X += this.DrawOrigin.X * this.drawcalculator.ScreenScale.X;
            for (float x = first.X; x - this.DrawOrigin.X * this.drawcalculator.ScreenScale.X < Game1.ScreenResolution.X; x += tilewidth)
            {
                spritebatch.Draw(texture, new Vector2(x, first.Y), this.DrawRect, this.GetColour() * this.fAlpha, 0f, this.DrawOrigin, this.drawcalculator.ScreenScale, SpriteEffects.None, 0f);
            }
        }

        private void DrawAt(SpriteBatch spritebatch, Texture2D texture, Vector2 ReferencePosition, float Scale, float _Rotation, Rectangle _DrawRect, float Alpha, Color colour, Vector2 Origin)
        {
            this.DrawAt(spritebatch, texture, ReferencePosition, new Vector2(Scale * Sengine.PixelScale) / Sengine.ScreenRatio, _Rotation, _DrawRect, Alpha, colour, Origin);
        }
        /// <summary>
        /// The one place screen-space draws reach the SpriteBatch: reference position and
        /// per-axis scale mapped to pixels.
        /// </summary>
        private void DrawAt(SpriteBatch spritebatch, Texture2D texture, Vector2 ReferencePosition, Vector2 vScale, float _Rotation, Rectangle _DrawRect, float Alpha, Color colour, Vector2 Origin)
        {
            spritebatch.Draw(texture, ReferencePosition * Sengine.ScreenRatio, _DrawRect, colour * Alpha, _Rotation, Origin, vScale * Sengine.ScreenRatio, SpriteEffects.None, 0f);
        }
    }
}
