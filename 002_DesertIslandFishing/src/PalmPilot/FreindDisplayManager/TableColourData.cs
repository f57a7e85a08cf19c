/*
 * Holds the colour and alpha settings for a table: cell and text colours for normal rows and
 * headings, a main alpha and an alpha difference, and flags for ping-ponging alpha vertically and
 * horizontally.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.PalmPilot.FreindDisplayManager
{
    class TableColourData
    {

        public Vector3 RowCellColour;
        public Vector3 HeadingCellColour;
        public Vector3 TextColour;
        public Vector3 HeadingTextColour;
        public float AlphaMain;
        public float AlphaDiff;
        public bool WillPingPongAlphaVertical;
        public bool WillPingPongAlphaHorizontal;

        /// <summary>
        /// By default alpha is 0.6 with a difference of 0.3, and ping-pong is on for both
        /// directions.
        /// </summary>
        public TableColourData
            (Vector3 _RowCellColour
            , Vector3 _HeadingCellColour
            , Vector3 _TextColour
            , Vector3 _HeadingTextColour
            , float _AlphaMain = 0.6f
            , float _AlphaDiff = 0.3f
            , bool _WillPingPongAlpha = true
            , bool _WillPingPongAlphaHorizontal = true)
        {
            this.RowCellColour = _RowCellColour;
            this.HeadingCellColour = _HeadingCellColour;
            this.TextColour = _TextColour;
            this.HeadingTextColour = _HeadingTextColour;
            this.AlphaMain = _AlphaMain;
            this.AlphaDiff = _AlphaDiff;
            // The parameter for the vertical flag is named _WillPingPongAlpha, with no direction
            // in the name.
            this.WillPingPongAlphaVertical = _WillPingPongAlpha;
            this.WillPingPongAlphaHorizontal = _WillPingPongAlphaHorizontal;
  

        }
    }
}
