/*
 * Draws one fish's icon from the shared fish texture, centred on a given location; a fish never
 * caught is drawn black at 0.9 alpha.
 */
using Microsoft.Xna.Framework;
using SEngine.Rendering;

namespace DesertIslandFishing.RadarGuide.HelpGuide
{
    class SimpleFishIcon : SEngine.GameObject
    {
        public SimpleFishIcon(Player player, int FishIndex)
        {
            DrawRect = player.fishdata.fish[FishIndex].IconRect;
            SetDrawOriginToCentre();

            if (player.collection.collectionentries[FishIndex].HasBeenCaughtAtLeastOnce() == false)
            {
                SetAllColours(0f, 0f, 0f);
                SetAlpha(0.9f);
            }
        }

        public void DrawSimpleFishIcon(Vector2 Location)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.FishTexture, Location);
        }

        public void SetPositionsOnRotate()
        {
            // Scale comes from OrientationMath for a base of 2.5, recomputed whenever the caller
            // handles a rotation.
            scale = OrientationMath.GetScaleToMatchRotation(2.5f);

        }
    }
}
