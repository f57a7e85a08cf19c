using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Particles
{
    /// <summary>
    /// A particle thrown up from a point that falls under gravity and bounces on the ground line
    /// (the spawn height unless ForceGroundX moves it), losing height each bounce. It is done
    /// once it has bounced more than its maximum.
    /// </summary>
    public class BouncingExplodingThing : AnimatedGameObject
    {
        public Vector2 Velocity;
        public float Gravity = 1300f;
        public float GroundY;
        public float BounceDamping = 0.5f;
        public float Spin;
        public int MaxBounces = 3;
        public int Bounces;

        public BouncingExplodingThing(Rectangle _DrawRect)
        {
            DrawRect = _DrawRect;
            SetDrawOriginToCentre();
            bActive = false;
        }

        /// <summary>
        /// Starts it at Location with a random scale and speed between the bounds given. Returns
        /// false, doing nothing, while it is still active.
        /// </summary>
        public bool SpawnBouncingExploditingThing(Vector2 Location, Random rnd, float MinScale, float MaxScale, int MinYVelocity, int MaxYVelocity, int MinXVelocity, int MaxXVelocity, float _Spin)
        {
            if (bActive)
            {
                return false;
            }
            Launch(Location, MathStuff.getRandomFloat(MinScale, MaxScale, rnd), new Vector2(rnd.Next(MinXVelocity, MaxXVelocity + 1), rnd.Next(MinYVelocity, MaxYVelocity + 1)), Location.Y);
            Spin = _Spin;
            MaxBounces = 3;
            return true;
        }

        internal void Launch(Vector2 Location, float Scale, Vector2 _Velocity, float _GroundY)
        {
            vLocation = Location;
            scale = Scale;
            Velocity = _Velocity;
            GroundY = _GroundY;
            Bounces = 0;
            Rotation = 0f;
            bActive = true;
        }

        public void ForceGroundX(float _GroundY)
        {
            GroundY = _GroundY;
        }
        public void ForceSetMaxBounces(int _MaxBounces)
        {
            MaxBounces = _MaxBounces;
        }
        public bool AreAllBouncesComplete()
        {
            return Bounces > MaxBounces;
        }

        public void UpdateBouncingExplodingThing(float DeltaTime)
        {
            if (!bActive)
            {
                return;
            }
            if (IsAnimating)
            {
                UpdateAnimation(DeltaTime);
            }
            UpdateColours(DeltaTime);
            UpdateMotion(DeltaTime);
        }

        /// <summary>
        /// Moves it without touching its animation or colours.
        /// </summary>
        internal void UpdateMotion(float DeltaTime)
        {
            if (!bActive || AreAllBouncesComplete())
            {
                return;
            }
            Velocity.Y += Gravity * DeltaTime;
            vLocation += Velocity * DeltaTime;
            Rotation += Spin * DeltaTime;
            if (vLocation.Y >= GroundY && Velocity.Y > 0f)
            {
                vLocation.Y = GroundY;
                Bounces++;
                Velocity.Y = -Velocity.Y * BounceDamping;
                Velocity.X *= BounceDamping;
            }
        }

        /// <summary>
        /// InWorld draws it at its place in the scrolled world, otherwise at its screen place.
        /// </summary>
        public void DrawBouncingExplodingThing(SpriteBatch spritebatch, Texture2D texture, bool InWorld)
        {
            if (!bActive)
            {
                return;
            }
            if (InWorld)
            {
                WorldOffsetDraw(spritebatch, texture);
            }
            else
            {
                Draw(spritebatch, texture, Vector2.Zero);
            }
        }
    }
}
