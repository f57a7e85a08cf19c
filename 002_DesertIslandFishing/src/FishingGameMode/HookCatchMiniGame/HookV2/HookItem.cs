/*
 * Draws the hook sprite at whatever position it is given. Its scale is matched to the rotation,
 * with an extra factor in landscape. The update method is empty.
 */
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2
{
    class HookItem : GameObject
    {
        public HookItem()
        {
            DrawRect = new Rectangle(258, 296, 62, 62);
            SetDrawOriginToCentre();
        }

        public void UpdateHookPos(float DeltaTime , HookMoverV2 hookmover)
        {

        }

        public void DrawHookItem(Vector2 Position)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Position);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(1f, false);
            if(Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }
        }
    }
}
