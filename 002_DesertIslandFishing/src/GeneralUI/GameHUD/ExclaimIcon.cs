/*
 * Draws a flashing exclamation sprite from the sprite sheet. The flash timer is static, so every
 * icon shares one phase. The HasUpdated guard lets only the first UpdateExclaimIcon call after a
 * draw check advance the timer, which keeps many icons from speeding up the flash. Calling
 * getWillDrawDuringDrawCall clears the guard again, so the expected order each frame is update,
 * then draw.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
namespace DesertIslandFishing.GeneralUI.GameHUD
{
    class ExclaimIcon : GameObject
    {
        Vector2 extraOffset = Vector2.Zero;

        /// <summary>
        /// Counts up in DeltaTime units and wraps after passing 0.7.
        /// </summary>
        static float FlashTimer;
        static bool HasUpdatedThisFrame;
        static bool HasUpdated;

        public ExclaimIcon()
        {
            DrawRect = new Rectangle(110, 61, 18, 18);

            DrawOrigin = new Vector2(45, -28);
        }

        public void UpdateExclaimIcon(float DeltaTime)
        {
            if (!HasUpdated)
            {
                HasUpdated = true;

                FlashTimer += DeltaTime;
                // The cycle runs from 0 up to just over 0.7 and then restarts at 0; together with
                // the 0.4 test below, the icon is shown for the first 0.4 and hidden for the rest.
                if (FlashTimer > 0.7f)
                {
                    FlashTimer = 0;
                }
            }            
        }

        public bool getWillDrawDuringDrawCall()
        {
            // This call has a side effect: clearing the flag re-arms the shared timer for the next
            // update call.
            HasUpdated = false;

            return FlashTimer < 0.4f;
        }

        public void DrawExclaimIcon(Vector2 Offset, float iconScale)
        {
            if (getWillDrawDuringDrawCall())
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + extraOffset);
            }
        }

        public void SetPositionsOnRotation(Vector2 iconSize, bool useSize = false)
        {
            // Scale is reset on every call, even when useSize is false; in that case DrawOrigin is
            // left as it was.
            scale = OrientationMath.GetScaleToMatchRotation(1,false);

            extraOffset = Vector2.Zero;

            // In landscape the origin is centred and the icon is shifted left and down by half of
            // iconSize. In portrait the origin is reset to the constructor's value, which replaces
            // the centring done just above.
            if (useSize)
            {
                SetDrawOriginToCentre();

                if (Orientation.IsLandscape)
                {
                    extraOffset.X = -0.5f * iconSize.X * Sengine.ScreenRatioUpwardsMultiplier.Y;
                    extraOffset.Y = +0.5f * iconSize.Y * Sengine.ScreenRatioUpwardsMultiplier.Y;
                }
                else
                {
                    DrawOrigin = new Vector2(45, -28); 
                }
            }
        }

        
    }
}
