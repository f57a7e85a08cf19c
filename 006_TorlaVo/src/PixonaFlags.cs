/*
 * Static switches for world-distance drawing along X or Y, plus a default texture width.
 */
namespace TorlaVo
{
    public class PixonaFlags
    {
        public static bool WorldDistanceDrawXOnly = true;
        public static bool WorldDistanceDrawYOnly = false;
        public static int DefaultTextureWidth = 2048; //idealize power of two...
    }
}
