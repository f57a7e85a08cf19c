 

/*
 * Holds static world constants for ocean depth range, blend time and floor height; GetFLoorHeight
 * resets the floor height to 135 before returning it.
 */
namespace DesertIslandFishing
{
    class WorldData
    {

        internal static float OceanMaxZDepth = 0.6f;
        internal static float OceanMinZDepth_IsNegativeValueOrZero = 0;

        internal static float DefaultBlendTime = 1;

        internal static float World_FloorHeight = 135;

        internal static float  GetFLoorHeight()
        {
            World_FloorHeight = 135;

            return World_FloorHeight;
        }
    }
}
