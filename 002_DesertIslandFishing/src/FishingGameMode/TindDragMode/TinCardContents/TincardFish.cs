/*
 * Draws a card's fish icon at the card's rotation, as a black silhouette at 70% opacity if the
 * player has never caught that fish.
 */
using Microsoft.Xna.Framework;
using SEngine;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents
{
    class TincardFish : GameObject
    {
        public TincardFish()
        {
        }
        public void SetFish(Fish fish, Player player)
        {
            this.DrawRect = fish.IconRect;
            SetDrawOriginToCentre();
            // The collection entry is looked up by the fish's catalogue index, which must be a
            // valid index into collectionentries.
            if (!player.collection.collectionentries[fish.THisFishIndex].HasBeenCaughtAtLeastOnce())
            {
                SetAllColours(0, 0, 0);
                SetAlpha(0.7f);
            }
            
        }
        public void DrawTincardFish(Vector2 Offset, float _Rotation)
        {
            this.Rotation = _Rotation;
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.FishTexture, Offset);
            // The origin is rebuilt after drawing, so the 15-unit upward shift takes effect from
            // the next draw; re-centring first keeps the shift from adding up each frame.
            SetDrawOriginToCentre();
            this.DrawOrigin.Y -= 15;
        }

        public void SetPocitionsOnRotate(float scaleModifier = 1f)
        {
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(3);

            // scaleModifier is used only in landscape; portrait uses the plain rotation scale.
            if (Orientation.IsLandscape)
            {
                scale *= scaleModifier;
            }
        }
    }
}
