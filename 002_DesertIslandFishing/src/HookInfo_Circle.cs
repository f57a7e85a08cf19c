/*
 * Holds no data; its one constructor takes no arguments and does nothing.
 */
namespace DesertIslandFishing
{
    class HookInfo_Circle
    {
        public HookInfo_Circle()
        {
        }
    }
}
