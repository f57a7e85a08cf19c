using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// Shakes the world view: ShakeOffset (reference units) is added wherever world positions
    /// become screen positions. The strength fades from Strength to 0 over the time, shaped by
    /// Falloff (1 fades linearly, higher fades sooner).
    /// </summary>
    public static class CameraShake
    {
        public static Vector2 ShakeOffset;

        private static Random rnd = new Random();
        private static float Strength;
        private static float Duration;
        private static float TimeLeft;
        private static float Falloff = 1f;
        private static bool ShakeX = true;
        private static bool ShakeY = true;
        private static bool TimeBased;
        private static float TimeToNextJolt;
        private const float JoltInterval = 1f / 30f;

        /// <summary>
        /// A new random offset every frame.
        /// </summary>
        public static void BeginCameraShake(Random _rnd, float _Strength, float Time, bool X = true, bool Y = true, float _Falloff = 1f)
        {
            Begin(_rnd, _Strength, Time, X, Y, _Falloff, false);
        }
        /// <summary>
        /// A new random offset every 1/30 s, whatever the frame rate. KeepStrongerShake leaves a
        /// running shake alone when it is stronger than the new one.
        /// </summary>
        public static void BeginTimeBasedCameraShake(Random _rnd, float _Strength, float Time, bool X, bool Y, float _Falloff, bool KeepStrongerShake)
        {
            if (KeepStrongerShake && GetCurrentStrength() > _Strength)
            {
                return;
            }
            Begin(_rnd, _Strength, Time, X, Y, _Falloff, true);
        }
        private static void Begin(Random _rnd, float _Strength, float Time, bool X, bool Y, float _Falloff, bool _TimeBased)
        {
            rnd = _rnd ?? rnd;
            Strength = _Strength;
            Duration = Time;
            TimeLeft = Time;
            ShakeX = X;
            ShakeY = Y;
            Falloff = _Falloff;
            TimeBased = _TimeBased;
            TimeToNextJolt = 0f;
        }
        private static float GetCurrentStrength()
        {
            if (TimeLeft <= 0f || Duration <= 0f)
            {
                return 0f;
            }
            return Strength * (float)System.Math.Pow(TimeLeft / Duration, Falloff);
        }
        public static void UpdateCameraShake(float DeltaTime)
        {
            if (TimeLeft <= 0f)
            {
                ShakeOffset = Vector2.Zero;
                return;
            }
            TimeLeft -= DeltaTime;
            if (TimeLeft <= 0f)
            {
                TimeLeft = 0f;
                ShakeOffset = Vector2.Zero;
                return;
            }
            if (TimeBased)
            {
                TimeToNextJolt -= DeltaTime;
                if (TimeToNextJolt > 0f)
                {
                    return;
                }
                TimeToNextJolt += JoltInterval;
            }
            float s = GetCurrentStrength();
            ShakeOffset = new Vector2(ShakeX ? ((float)rnd.NextDouble() * 2f - 1f) * s : 0f, ShakeY ? ((float)rnd.NextDouble() * 2f - 1f) * s : 0f);
        }
    }
}
