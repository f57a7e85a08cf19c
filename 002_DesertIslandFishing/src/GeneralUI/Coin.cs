/*
 * Sets up and plays a looping coin animation from the shared sprite sheet. There are two variants:
 * a large HUD coin and a small in-world coin. `SetAnimatedObjectAsCoin` is static, so any
 * `AnimatedGameObject` can be turned into a coin, not just a `Coin`. Callers advance the frames
 * with `UpdateCoin` and render with either `DrawCoin` overload.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System.Xml.Serialization;
using SEngine;
using SEngine.Lerp;
namespace DesertIslandFishing.GeneralUI
{
    class Coin : AnimatedGameObject
    {
        /// <summary>
        /// When true, both `DrawCoin` overloads skip drawing. Nothing in this class sets it, so it
        /// stays false unless assigned elsewhere.
        /// </summary>
        bool WillWorldOffsetDraw;
        public Coin(bool IsHudCoin, bool _WillWorldOffsetDraw = false)
        {
            SetAnimatedObjectAsCoin(this, IsHudCoin);
        }

        /// <summary>
        /// HUD coins use the 47x48 source region with 8 frames, stepping every 0.09s. World coins
        /// use the 8x8 region with 6 frames, stepping every 0.03s after a 0.1 delay.
        /// </summary>
        internal static void SetAnimatedObjectAsCoin(AnimatedGameObject Thisobject,bool IsHUDCoin)
        {
                float TimeForEachFrame = 0.03f;
                float Delay = 0.1f;

                if (IsHUDCoin)
                {
                   TimeForEachFrame = 0.09f;
                   Delay = 0.09f;
                   Thisobject.SetUpAnimation(new Rectangle(538, 578, 47, 48), 8, true, TimeForEachFrame, Delay, Game1.Rnd, false);
                }
                else
                {
                Thisobject.SetUpAnimation(new Rectangle(70, 136, 8, 8),
                    6, true, TimeForEachFrame, Delay, Game1.Rnd, false);
                }
                // The origin is centred before animating, so the coin's location marks its middle
                // rather than its top-left corner.
                Thisobject.SetDrawOriginToCentre();
                Thisobject.IsAnimating = true;
        }

        public void UpdateCoin(float DeltaTime)
        {
            UpdateAnimation(DeltaTime);
        }

        public void DrawCoin(Vector2 Offset, SpriteBatch spritebatch)
        {
            if(!WillWorldOffsetDraw)
            Draw(spritebatch, AssetContainer.SpriteSheet, Offset);
        }

        /// <summary>
        /// Same as the overload above, but always draws through the shared `pointspritebatch`.
        /// </summary>
        public void DrawCoin(Vector2 Offset)
        {
            if (!WillWorldOffsetDraw)
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
        }
    }
}
