using Microsoft.Xna.Framework;

namespace SEngine.Text
{
    /// <summary>
    /// Width and height of a measured string; converts to and from Vector2.
    /// </summary>
    public struct TextMeasurement
    {
        public float X;
        public float Y;

        public TextMeasurement(float x, float y)
        {
            X = x;
            Y = y;
        }

        public static implicit operator TextMeasurement(Vector2 size)
        {
            return new TextMeasurement(size.X, size.Y);
        }

        public static implicit operator Vector2(TextMeasurement size)
        {
            return new Vector2(size.X, size.Y);
        }
    }
}
