/*
 * Gives the line height factor for speech text: 0.9 in landscape and 0.8 in portrait.
 */
using SEngine;

namespace DesertIslandFishing.Aquarium.People
{
    class LineHeightMod
    {
        static internal float GetLineHeightModifier()
        {
            if (Orientation.IsLandscape)
            {
                return 0.9f;
            }
            else
            {
                return 0.8f;
            }
        }
    }
}
