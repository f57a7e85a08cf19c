/*
 * Draws a round cursor sprite, a 96 by 96 cell of the sprite sheet centred on its location, at the
 * point the cast manager passes in each frame. It is hidden while waiting for a bite or when the
 * tutorial flag blocks it.
 */
using Microsoft.Xna.Framework;
using SEngine;
namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar
{
    class TouchPoint : GameObject
    {
        public TouchPoint()
        {
            this.DrawRect = new Rectangle(258, 136, 96, 96);
            this.SetDrawOriginToCentre();
        }
        public void UpdateTouchPoint(Vector2 TouchPlace)
        {
            this.vLocation = TouchPlace;
        }
        public void DrawTouchPoint(Vector2 DrawOffsetForGame, Player player)
        {
            if (player.livestats.getfishinggamestate() != FishingGameMode.GameController.FishGameState.WaitingForBite && !GameFlags.BlocCursorInCastGame_HackForTutorial)
            {
                this.Draw(AssetContainer.spriteBatch, AssetContainer.SpriteSheet, DrawOffsetForGame);
            }
        }
        public void SetPositionsOnRotate()
        {
            // Scale 0.4, adjusted for the current orientation.
            this.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(0.4f, false);
        }
    }
}
