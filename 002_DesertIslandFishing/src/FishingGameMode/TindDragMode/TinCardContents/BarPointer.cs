/*
 * A 3×7 pointer drawn from the device texture. Its origin is pushed sideways by the player's
 * strength ratio, so rotating it around the draw point swings it across a 131-unit bar.
 */
using SEngine;
using Rendering = SEngine.Rendering;


namespace DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents
{
    class BarPointer : GameObject
    {

        public BarPointer() : base()
        {
            DrawRect = new Microsoft.Xna.Framework.Rectangle(39, 54, 3, 7);
            SetDrawOriginToCentre();
        }

        public void SetToughness(GameController.CatchingMechanic.CatchCalculator.FishDrop fishdrop,Player player)
        {
            float strengthRatio = player.herocontainer.GetStrengthRatio(fishdrop.fish.Difficulty, fishdrop, player.inventory.hookinventory.SelectedHook_ForFishDrop, player);

            SetDrawOriginToCentre();

            // Measured from the centre, a ratio of 1 shifts the origin 65 units left, 0.5 shifts
            // it 0.5 right and 0 shifts it 66 right. A larger origin X places the sprite further
            // left of the draw point.
            DrawOrigin.X += (1f - strengthRatio) * 131f;
            DrawOrigin.X -= 65f;
            DrawOrigin.Y = 38f;
        }

        public void UpdateBarPointer()
        { }

        public void DrawBarPointer(Microsoft.Xna.Framework.Vector2 Offset,float _Rotation)
        {
            // Y is set to 36 on every draw, in place of the 38 set in SetToughness.
            DrawOrigin.Y = 36f;
            Rotation = _Rotation;
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
        }

        public void SetPositionsOnRotate(float scaleModifier = 1f)
        {
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(3f);

            if (Orientation.IsLandscape)
            {
                // In landscape the rotation scale of 3 is reduced by the screen-ratio Y multiplier
                // and any caller modifier.
                scale *= Sengine.ScreenRationReductionMultiplier.Y * scaleModifier;
            }

        }
    }
}
