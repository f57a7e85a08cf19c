/*
 * Draws a centred glow sprite behind a catch icon, sized from its base scale adjusted for
 * orientation. Scale is only set in SetPositionsOnRotate, so that method has to run before the
 * glow appears at its intended size.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchResults
{
    class Gloew:GameObject
    {
        float BaseScale;
        public Gloew(float _BaseScale)
        {
            BaseScale = _BaseScale;
            DrawRect = new Rectangle(218, 320, 192, 192);
            SetDrawOriginToCentre();
        }
        public void DrawGloew(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
        }
        public void SetPositionsOnRotate()
        {
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(BaseScale);
            if (Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }
        }
    }
}
