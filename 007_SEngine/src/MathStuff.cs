using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    public static class MathStuff
    {
        private static Random random = new Random();

        /// <summary>
        /// Whether Point lies in a Width by Height box drawn at Scale. The box is centred on
        /// Location when Centred is set, otherwise Location is its top-left corner. Edges count
        /// as inside.
        /// </summary>
        public static bool CheckPointCollision(bool Centred, Vector2 Location, float Scale, float Width, float Height, Vector2 Point)
        {
            float width = Width * Scale;
            float height = Height * Scale;
            if (Centred)
            {
                Location -= new Vector2(width, height) * 0.5f;
            }
            return Point.X >= Location.X && Point.X <= Location.X + width && Point.Y >= Location.Y && Point.Y <= Location.Y + height;
        }
        /// <summary>
        /// As CheckPointCollision for a box the size of a sprite, which on a screen of another
        /// aspect than the reference covers more reference units on one axis.
        /// </summary>
        public static bool CheckPointCollisionAspectCorrect(bool Centred, Vector2 Location, float Scale, float Width, float Height, Vector2 Point)
        {
            return CheckPointCollision(Centred, Location, Scale, Width * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, Height * Sengine.ScreenRatioUpwardsMultiplier.Y, Point);
        }
        /// <summary>
        /// As CheckPointCollision with sizes already in pixels.
        /// </summary>
        public static bool CheckPointCollision_vScale_Pixel(bool Centred, Vector2 Location, float Width, float Height, Vector2 Point)
        {
            return CheckPointCollision(Centred, Location, 1f, Width, Height, Point);
        }

        public static float getRandomFloat(float Min, float Max, Random rnd)
        {
            return Min + (float)rnd.NextDouble() * (Max - Min);
        }
        public static float getRandomFloat(float Min, float Max)
        {
            return getRandomFloat(Min, Max, random);
        }

        public static float GetDegreesToRadians(float Degrees)
        {
            return MathHelper.ToRadians(Degrees);
        }
        public static float GetRandomRadian_From360Degrees(Random rnd)
        {
            return (float)rnd.NextDouble() * MathHelper.TwoPi;
        }
        public static Vector2 GetRadianToVector(float Radians)
        {
            return new Vector2((float)Math.Cos(Radians), (float)Math.Sin(Radians));
        }
        public static Vector2 GetPointOffsetFromAngle(float Radians, float Length)
        {
            return GetRadianToVector(Radians) * Length;
        }

        public static Vector3 BlendVector3(Vector3 From, Vector3 To, float Amount)
        {
            return Vector3.Lerp(From, To, Amount);
        }
        public static int MaxInt(int A, int B)
        {
            return Math.Max(A, B);
        }
    }
}
