/*
 * Shared static colours, held as XNA Vector3 RGB values from 0 to 1, plus one ready-made
 * TableColourData for building tables.
 */
using Microsoft.Xna.Framework;

namespace Spring.UI.Colour
{
    /// <summary>
    /// Stores colour data used to create TableData objects
    /// </summary>
    internal class ColourData
    {
        // Constructor.
        public ColourData() { }

        internal static Vector3 ButtonFrameColour = new Vector3(1.0f, 0.8f, 0f);
        internal static Vector3 CreamyTextColour = new Vector3(0.9254902f, 0.91764706f, 0.77254903f);
        internal static Vector3 UI_WoodPale = new Vector3(0.4f, 0.29803923f, 0.2f);

        /// <summary>
        /// Sets full alpha 1.0 pulsing by 0.1 on both axes, with white text and heading text.
        /// </summary>
        internal static TableColourData TableColourData = new TableColourData(new Vector3(0.1f ,0.1f, 0.3f), new Vector3(0.2f, 0.5f, 0.5f), Vector3.One, Vector3.One, 1.0f, 0.1f, true, true);
    }
}
