/*
 * A palette of four RGB colours held as Vector3. Each channel is divided by 255, so for example
 * 255 maps to 1.0 and 0 to 0.
 */
using Microsoft.Xna.Framework;
namespace DesertIslandFishing.MiniGame_AquaWorld
{
    class AquaWorldData
    {
        internal static Vector3 Palest_0 = new Vector3(214.0f / 255.0f, 231.0f / 255.0f, 149.0f / 255.0f);
        internal static Vector3 LessPale_1 = new Vector3(173.0f / 255.0f, 195.0f / 255.0f, 68.0f / 255.0f);
        internal static Vector3 Dark_3 = new Vector3(81.0f / 255.0f, 126.0f / 255.0f, 56.0f / 255.0f);
        internal static Vector3 Darkest_3 = new Vector3(32.0f / 255.0f, 69.0f / 255.0f, 49.0f / 255.0f);
    }
}
