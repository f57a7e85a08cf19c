/*
 * A shimmer overlay for a card. It uses one of three sheen strips and randomly fades in and out on
 * a timer, while following the parent card's position, rotation and scale.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents
{
    class RainbowSheen : GameObject
    {
        float Timer;

        public RainbowSheen(int Index) : base()
        {
            // Any index other than 0–2 leaves DrawRect at its default.
            switch (Index)
            {
                case 0:
                    DrawRect = new Rectangle(504, 955, 140, 69);
                    break;
                case 1:
                    DrawRect = new Rectangle(645, 955, 140, 69);
                    break;
                case 2:
                    DrawRect = new Rectangle(501, 466, 140, 69);
                    break;
                    
            }

            this.SetDrawOriginToCentre();

            // The random start timer and random start alpha (Next(0,2) gives 0 or 1) put separate
            // sheens out of step.
            Timer = MathStuff.getRandomFloat(0.5f, 2f, Game1.Rnd);

            if (Game1.Rnd.Next(0, 2) == 0)
            {
                this.SetAlpha(1f);
            }
            else {
                this.SetAlpha(0f);
            }


        }


        public void UpdateRainbowSheen(float DeltaTime)
        {
            // The delta passed in is replaced by GameFlags.ReferencedDeltaTime, so timing follows
            // that shared value.
            DeltaTime = GameFlags.ReferencedDeltaTime;
            Timer -= DeltaTime;

            if (Timer <= 0f)
            {
                Timer = SEngine.MathStuff.getRandomFloat(0.2f, 0.9f, Game1.Rnd);

                // Each time the timer expires it flips the fade: a target of 0 becomes a fade
                // toward 1, and anything else becomes a fade toward 0. The second argument is
                // random, between 0.1 and 0.6.
                if (fTargetAlpha == 0f)
                {
                    this.SetAlpha(true, SEngine.MathStuff.getRandomFloat(0.1f, 0.6f, Game1.Rnd), 0f, 1f);
                }
                else {
                    this.SetAlpha(true, SEngine.MathStuff.getRandomFloat(0.1f, 0.6f, Game1.Rnd), 0f, 0f);
                }
            }

            this.UpdateColours(DeltaTime);
        }


        public void DrawRainbowSheen(Vector2 ParentCardLocation,float ParentCardRotation)
        {
            // The fixed origin (71,19) keeps the sheen pinned to the same spot on the card as the
            // card rotates around its location.
            DrawOrigin.Y = 19f;
            DrawOrigin.X = 71f;
            Rotation = ParentCardRotation;
            vLocation = ParentCardLocation;
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device);


        }

        public void SetPositionsOnRotate(float ParentCardScale)
        {
            scale = ParentCardScale;
        }
    }
}
