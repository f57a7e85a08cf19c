using System.Collections.Generic;

namespace DesertIslandFishing.FishMap.FishMapArray.FishDepthEntry
{
    /// <summary>
    /// Column packing of the fish map: the lowest point used so far in each column, and the column
    /// the last entry went into. Entries are placed one after another in depth order, so the
    /// lists are cleared before a map is built.
    /// </summary>
    static class FishIcons
    {
        public static List<float> FirstBottom = new List<float>();
        public static int CurrentColumn;

        public static void Reset()
        {
            FirstBottom.Clear();
            CurrentColumn = 0;
        }
    }
}
