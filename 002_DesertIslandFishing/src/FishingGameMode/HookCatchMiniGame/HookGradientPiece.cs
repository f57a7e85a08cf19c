/*
 * Provides a black sprite at 60% alpha, drawn centred at a given offset. The constructor gives it
 * a scale of 3, and SetPositionsOnRotate replaces that with a rotation-matched scale built from 5.
 * Its update method does nothing.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame
{
    class HookGradientPiece : GameObject
    {
        public HookGradientPiece()
        {
            DrawRect = new Rectangle(256, 136, 96, 96);
            SetDrawOriginToCentre();

            scale = 3f;
            SetAlpha(0.6f);

            SetAllColours(0f, 0f, 0f);
        }

        public void UpdateHookGradientPiece()
        {

        }

        public void DrawHookGradientPiece(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(5f, false);
        }
    }
}
