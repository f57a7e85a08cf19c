/*
 * Holds a pair of whole-number coordinates as a value type.
 */
namespace SEngine
{
    public struct Vector2Int
    {
        public int X;
        public int Y;

        public Vector2Int(int _X, int _Y)
        {
            X = _X;
            Y = _Y;
        }
    }
}
