using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// Endless strip at a Z depth: the update keeps the object's X within one tile of the left
    /// screen edge (so it never scrolls away), the draw repeats its DrawRect across the screen.
    /// </summary>
    public class WorldOffsetDistanceTileDraw
    {
        private GameObjectPositionCalculator calculator = new GameObjectPositionCalculator();
        private bool IgnoreZoom;
        private bool OnScreen = true;

        /// <summary>
        /// XOnly / YOnly as in RenderMath. CheckCull skips the draw while the strip's row is off
        /// screen; IgnoreZoom keeps the tiles at their own scale.
        /// </summary>
        public void UpdatePositionForWorldOffsetDistanceTileDraw(GameObject go, bool XOnly, bool YOnly, bool CheckCull, bool _IgnoreZoom)
        {
            this.IgnoreZoom = _IgnoreZoom;
            this.calculator.UpdateWorldOffsetDistanceDrawPosition(go, Vector2.Zero, go.ZDepth_Inverted, XOnly, YOnly, false, this.IgnoreZoom);
            float tilewidth = go.DrawRect.Width * this.calculator.ScreenScale.X / Sengine.ScreenRatio.X;
            // Screen units moved per world unit of X: 1 when X is not translated (YOnly).
            float follow = YOnly ? 1f : Sengine.WorldOriginandScale.Z * go.ZDepth_Inverted;
            if (tilewidth > 0f && follow > 0f)
            {
                float left = this.calculator.ScreenPosition.X / Sengine.ScreenRatio.X - go.DrawOrigin.X * this.calculator.ScreenScale.X / Sengine.ScreenRatio.X;
                float wrapped = left % tilewidth;
                if (wrapped > 0f)
                {
                    wrapped -= tilewidth;
                }
                go.vLocation.X += (wrapped - left) / follow;
            }
            this.OnScreen = true;
            if (CheckCull)
            {
                this.calculator.UpdateWorldOffsetDistanceDrawPosition(go, Vector2.Zero, go.ZDepth_Inverted, XOnly, YOnly, false, this.IgnoreZoom);
                float top = this.calculator.ScreenPosition.Y - go.DrawOrigin.Y * this.calculator.ScreenScale.Y;
                float height = go.DrawRect.Height * this.calculator.ScreenScale.Y;
                this.OnScreen = top + height > 0f && top < Game1.ScreenResolution.Y;
            }
        }
        /// <summary>
        /// Tiles go rightwards from the object until the screen is covered, plus ExtraTiles more
        /// (for strips that move after the update).
        /// </summary>
        public void DrawPositionForWorldOffsetDistanceTileDraw(SpriteBatch spritebatch, Texture2D texture, GameObject go, bool XOnly, bool YOnly, int ExtraTiles)
        {
            if (!this.OnScreen)
            {
                return;
            }
            this.calculator.UpdateWorldOffsetDistanceDrawPosition(go, Vector2.Zero, go.ZDepth_Inverted, XOnly, YOnly, false, this.IgnoreZoom);
            float tilewidth = go.DrawRect.Width * this.calculator.ScreenScale.X;
            if (tilewidth <= 0f)
            {
                return;
            }
            Vector2 position = this.calculator.ScreenPosition;
            Color colour = go.GetColour() * go.fAlpha;
            int extra = 0;
            while (extra <= ExtraTiles)
            {
                spritebatch.Draw(texture, position, go.DrawRect, colour, 0f, go.DrawOrigin, this.calculator.ScreenScale, SpriteEffects.None, 0f);
                position.X += tilewidth;
                if (position.X - go.DrawOrigin.X * this.calculator.ScreenScale.X >= Game1.ScreenResolution.X)
                {
                    extra++;
                }
            }
        }
    }
}
