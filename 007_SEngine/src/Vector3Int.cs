/*
 * Stores three whole-number coordinates in a class. CompareVec3Int compares them by value, and
 * they are saved or loaded as three ordered entries.
 */
using System;

namespace SEngine
{
    public class Vector3Int
    {
        public int X;
        public int Y;
        public int Z;

        public Vector3Int(int _X, int _Y, int _Z)
        {
            X = _X;
            Y = _Y;
            Z = _Z;
        }
        /// <summary>
        /// X and Y are rounded to the nearest whole number.
        /// </summary>
        public Vector3Int(float _X, float _Y, int _Z)
        {
            // Math.Round rounds halves to even: 2.5 gives 2 and 3.5 gives 4.
            X = (int)Math.Round(_X);
            Y = (int)Math.Round(_Y);
            Z = _Z;
        }

        public bool CompareVec3Int(Vector3Int Other)
        {
            return X == Other.X && Y == Other.Y && Z == Other.Z;
        }

        public void SaveVector3Int(Writer writer)
        {
            // All three entries use the same key, so only their order tells them apart and loading
            // must read X, Y, Z.
            writer.WriteInt("v3", X);
            writer.WriteInt("v3", Y);
            writer.WriteInt("v3", Z);
        }
        public void LoadVector3Int(Reader reader)
        {
            // Read results are not checked, so a missing or bad entry leaves that component as it
            // was.
            reader.ReadInt("v3", ref X);
            reader.ReadInt("v3", ref Y);
            reader.ReadInt("v3", ref Z);
        }
    }
}
