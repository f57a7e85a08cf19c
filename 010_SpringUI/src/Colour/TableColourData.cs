using Microsoft.Xna.Framework;

namespace Spring.UI.Colour
{
    /// <summary>
    /// Holds colour data for use in TableConstructor
    /// </summary>
    public class TableColourData
    {
        // Members.
        public Vector3 RowCellColour;            // Row cell
        public Vector3 HeadingCellColour;        // Heading cell
        public Vector3 TextColour;               // Text
        public Vector3 HeadingTextColour;        // Heading Text

        /// <summary>
        /// Base opacity that the pulse varies around. The defaults are 0.6 and 0.3.
        /// </summary>
        public float AlphaMain;                 // Main Alpha
        public float AlphaDiff;                 // Variance we pulse

        /// <summary>
        /// The constructor parameter for this field is named _WillPingPongAlpha, not ...Vertical.
        /// </summary>
        public bool WillPingPongAlphaVertical;  // Do we ping pong vertically
        public bool WillPingPongAlphaHorizontal; // Do we ping pong horizontally

        // Constructors.
        public TableColourData(Vector3 _RowCellColour, Vector3 _HeadingCellColour, Vector3 _TextColour, Vector3 _HeadingTextColour, float _AlphaMain = 0.6f,
            float _AlphaDiff = 0.3f, bool _WillPingPongAlpha = true, bool _WillPingPongAlphaHorizontal = true)
        {
            RowCellColour = _RowCellColour;
            HeadingCellColour = _HeadingCellColour;
            TextColour = _TextColour;
            HeadingTextColour = _HeadingTextColour;
            AlphaMain = _AlphaMain;
            AlphaDiff = _AlphaDiff;
            WillPingPongAlphaVertical = _WillPingPongAlpha;
            WillPingPongAlphaHorizontal = _WillPingPongAlphaHorizontal;
        }
    }
}
