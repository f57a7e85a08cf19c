/*
 * Draws one strip of scrolling sea: a thin top band and a tall darker block under it, both bobbing
 * with the same ripple offset. Pieces start 20 units apart by index and jump forward by 1000 units
 * when they scroll off, so fifty of them make a repeating loop. SetPositinsOnRotate sets the
 * scales that both draws use.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;
using System;


namespace DesertIslandFishing.MiniGame_AquaWorld.AquaWorld
{
    class A_OceanPiece : GameObject
    {
       

        GameObject underwater;
        Vector2 VScaleTop;
        Vector2 VScaleBase;

        int Index;
        int RipplArrawyIndex;

        public A_OceanPiece(int _Index)
        {
            Index = _Index;

            // Only ten ripple offsets are used, so pieces 3, 13 and 23 bob together.
            RipplArrawyIndex = Index % 10;

            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            SetAllColours(AquaWorldData.Dark_3);
            
            underwater = new GameObject();
            underwater.DrawRect = Game1.WHitePixelRect;
            underwater.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
            underwater.SetAllColours(AquaWorldData.Darkest_3);

            vLocation.X = Index * 20;
            
        }

        public void UpdateA_OceanPiece(float ScrollThisFrame)
        {
            vLocation.X -= ScrollThisFrame;

            if (vLocation.X < 10)
            {
                // 20 * 50 moves the piece behind the last of fifty pieces; for example, X 9
                // becomes 1009.
                vLocation.X += 20 * 50;
            }
        }

        public void DrawA_OceanPiece(Vector2 Offset)
        {
            underwater.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, vLocation + Offset + new Vector2(0, WaterRipple.Offsets[RipplArrawyIndex] * 4), VScaleBase);
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + new Vector2(0, WaterRipple.Offsets[RipplArrawyIndex] * 8), VScaleTop);
        }

        public void SetPositinsOnRotate(int Total)
        {
            VScaleTop = new Vector2(1000 / (float)Total, 8);
            // The base block is 1% wider than the top band; with Total 50 the top is 20 wide and
            // the base 20.2.
            VScaleBase = new Vector2(VScaleTop.X * 1.01f, 200);
        }
    }
}
