using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// Engine-side globals: the size in pixels the engine draws to, and the shared random source.
    /// </summary>
    public static class Game1
    {
        public static Vector2 ScreenResolution = new Vector2(1024f, 768f);
        public static Random Rnd = new Random();
    }
}
