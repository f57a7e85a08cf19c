/*
 * An island icon that takes its place in the info page's running layout. It is drawn from the
 * environment texture with its bottom centre as the origin.
 */
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.RadarGuide.MainInfoPage
{
    class MicroScreenShot : SEngine.GameObject
    {
        public MicroScreenShot(IslandName islandname)
        {
            DrawRect = IslandData.GetIslandIconForHelpPageDrawData(islandname);
            SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
        }

        public void UpdateMicroScreenShot()
        {

        }

        public void DrawMicroScreenShot(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.EnvironmentOne, Offset);
        }

        public void SetPositionsOnRotate(ref float MaxX)
        {
            scale = OrientationMath.GetScaleToMatchRotation(2, false);

            // Sits at the current running height, centred at X 512, then adds its scaled height so
            // the next part goes below it.
            vLocation.Y = MaxX;
            vLocation.X = 512;
            MaxX += DrawRect.Height * scale;
        }

    }
}
