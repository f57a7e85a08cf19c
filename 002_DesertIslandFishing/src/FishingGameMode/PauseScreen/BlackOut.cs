/*
 * Full-screen black overlay for the pause screen. PauseNow fades it toward 0.8 alpha, and
 * DeactivatePause waits 0.2 seconds before fading it back to zero. UpdateBlackOut must run every
 * frame to advance both the delay and the fade, and it reports when the overlay is fully clear.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.FishingGameMode.PauseScreen
{
    class BlackOut : GameObject
    {
        Vector2 vScale;
        float UnpauseTimer;

        public BlackOut()
        {
            this.DrawRect = Game1.WHitePixelRect;
            this.SetAllColours(0, 0, 0);
            // Scaling the white pixel rect by the reference resolution makes the black quad cover
            // the whole screen.
            this.vScale = Sengine.ReferenceScreenRes;
        }

        public void PauseNow()
        {
            SetAlpha(false, 0.1f, 0.0f, 0.8f);
        }

        public void DeactivatePause()
        {
            UnpauseTimer = 0.2f;
        }

        public bool UpdateBlackOut(float DeltaTime)
        {
            if (UnpauseTimer > 0)
            {
                UnpauseTimer -= DeltaTime;

                if (UnpauseTimer <= 0)
                {
                  this.SetAlpha(true, 0.1f, 0.8f, 0.0f);
                }
            }

            this.UpdateColours(DeltaTime);

            // True only after the fade-out has finished and no fade-in is pending.
            return (fAlpha == 0 && fTargetAlpha == 0.0f);
        }

        public void DrawBlackOut()
        {
            this.Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, Vector2.Zero, this.vScale);
        }
    }
}
