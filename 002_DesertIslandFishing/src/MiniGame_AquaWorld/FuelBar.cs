/*
 * Draws a horizontal fuel gauge by recolouring the one white-pixel rectangle and drawing it three
 * times: a frame, the empty track, and a fill whose width follows the player's AquaFuel value,
 * which each update copies in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;

namespace DesertIslandFishing.MiniGame_AquaWorld
{
    class FuelBar : GameObject
    {
        GameObject Bar;
        Vector2 Barscale;
        Vector2 BarFrameScale;
        /// <summary>
        /// Only X tracks fuel; Y stays 1, so the fill keeps full height and, with the centre-left
        /// origin, shrinks toward the left end.
        /// </summary>
        Vector2 PercentFull;
        public FuelBar()
            : base()
        {
            Bar = new GameObject();
            Bar.DrawRect = Game1.WHitePixelRect;
            Bar.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            Bar.SetAllColours(AquaWorldData.Darkest_3);
            PercentFull = Vector2.One;
        }
        public void UpdateFuelBar(Player player)
        {
            PercentFull.X = player.livestats.AquaFuel;
        }
        public void DrawFuelBar(Vector2 Offset)
        {
            Offset += new Vector2(550, 150);
            Bar.SetAllColours(AquaWorldData.Darkest_3);
            Bar.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + new Vector2(BarFrameScale.X * -0.5f, BarFrameScale.Y * -0.1f), BarFrameScale + Barscale);
            Bar.SetAllColours(AquaWorldData.LessPale_1);
            Bar.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, Barscale);
            Bar.SetAllColours(AquaWorldData.Dark_3);
            Bar.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, Barscale * PercentFull);
        }
        public void SetPositionsOnRotate()
        {
            // The scales are set only here, so this must run before the first draw; until then
            // both are zero and nothing is visible.
            Barscale = new Vector2(400, 16);
            BarFrameScale = new Vector2(12,12);
        }
    }
}
