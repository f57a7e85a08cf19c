/*
 * Draws a flashing exclamation icon whose timer is static and so shared by every instance. The
 * first update after a draw advances the timer and the rest are skipped, because DrawExclaimIcon
 * clears the guard. The timer wraps to 0 once it passes 0.7 seconds, and the icon is drawn only
 * while the timer is below 0.4, so it shows for about 0.4 of each cycle of roughly 0.7 seconds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI {
    class BasicFlashingExclaim : GameObject {
        static float FlashTimer;
        static bool HasUpdatedThisFrame;
        static bool HasUpdated;

        public BasicFlashingExclaim() {
            this.DrawRect = new Rectangle(110, 61, 18, 18);
            this.SetDrawOriginToCentre();
        }
        public void UpdateBasicFlashingExclaim(float DeltaTime) {

            // Only one advance is allowed between draws, so several instances updating in one
            // frame do not speed up the flash.
            if (HasUpdated == false)
            {
                HasUpdated = true;
                FlashTimer += DeltaTime;
                if (FlashTimer > 0.7f)
                {
                    FlashTimer = 0;

                }

            }

        }
        public void DrawExclaimIcon(Vector2 Offset) {


            HasUpdated = false;
            // For example, at a timer of 0.5 the icon is hidden until the timer wraps to 0 after
            // passing 0.7.
            if (FlashTimer < 0.4f)
                this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);


        }
        public void SetPositionsOnRotate() {


            this.scale = OrientationMath.GetScaleToMatchRotation(1, false);

        }
    }
}
