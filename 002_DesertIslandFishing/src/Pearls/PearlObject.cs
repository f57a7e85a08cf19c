/*
 * Animates the pearl icon in bursts: it plays one pass of its sprite animation, waits a random 1
 * to 6 seconds, then plays another pass. While touched it is drawn 1.2 times larger. Its scale
 * comes from the orientation, times a landscape factor, set in SetPositionsOnRotate.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.Pearls
{
    class PearlObject : AnimatedGameObject
    {
        /// <summary>
        /// Time left before the next pass. It starts at 0, so a stopped pearl restarts on its first
        /// update.
        /// </summary>
        float Pause;

        public PearlObject() : base()
        {
            DrawRect = new Rectangle(433, 450, 73, 75);
            SetDrawOriginToCentre();
            // Shifts the pivot 7 right and 2 down from the centre of the source rectangle.
            DrawOrigin.Y += 2;
            DrawOrigin.X += 7;
            SetUpAnimation(this.DrawRect, 8, true, 0.06f, 0.06f, Game1.Rnd, false,0);
            PlayOnlyOnce = true;
        }

        public void UpdatePearlObject(float DeltaTime)
        {
            if (!this.IsAnimating)
            {
                Pause -= DeltaTime;
                if (Pause <= 0)
                {
                    this.IsAnimating = true;
                }
            }
            else
            {
                // A true return is treated as the end of a pass. The frame rectangle and animation
                // are then reset to the first frame before the pause starts.
                if (UpdateAnimation(DeltaTime))
                {
                    Pause = SEngine.MathStuff.getRandomFloat(1, 6, DesertIslandFishing.Game1.Rnd);
                    DrawRect = new Rectangle(433, 450, 73, 75);
                    SetUpAnimation(DrawRect, 8, false, 0.06f, 0.06f, DesertIslandFishing.Game1.Rnd,false,0);
                    IsAnimating = false;
                }
            }
        }

        public void DrawPearlObject(Vector2 Offset,bool MouseOver = false)
        {
            float MouseScale = 1;
            if (MouseOver)
                MouseScale = 1.2f;
            // Scale is multiplied at draw time only, so the 1.2 enlargement never changes the
            // stored scale.
            this.Draw(DesertIslandFishing.AssetContainer.pointspritebatch, DesertIslandFishing.AssetContainer.SpriteSheet,Offset, scale * MouseScale, fAlpha);
        }

        public void SetPositionsOnRotate(bool IsSamllVersion)
        {
            scale = OrientationMath.GetScaleToMatchRotation(1, false);
            if(Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }
            // The small version replaces the scale outright, so it never receives the landscape
            // factor.
            if (IsSamllVersion)
                scale = OrientationMath.GetScaleToMatchRotation(.5f, false);
        }
    }
}
