/*
 * Draws a full-screen backing rectangle in TankSummary.BGClr by stretching the white pixel to the
 * reference screen resolution.
 */
using System;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer
{
    internal class RearEnd : SEngine.GameObject
    {
        public RearEnd()
        {
            SetAlpha(false, 0.2f, 0, 1);

            DrawRect = Game1.WHitePixelRect;
            SetAllColours(TankSummary.BGClr);
        }


        public void UpdateRearEnd(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public void DrawRearEnd(float Alpha)
        {
            // The alpha comes from the caller on each draw, so the backing fades with the shop
            // heading.
            fAlpha = Alpha;
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, SEngine.Sengine.ReferenceScreenRes);
        }
    }
}
