/*
 * Holds one keyframe of an offset track: the time at which it is reached, the offset reached at
 * that time, and the curve that shapes the approach to it. It also converts between the one-letter
 * curve codes used in track strings and CurveType.
 */
using Microsoft.Xna.Framework;

namespace TorlaVo.Components.Animation.PieceBased
{
    class AnimationDataChunkThing
    {
        /// <summary>
        /// Compared against the animation's progress scaled to 0-100, so this is a percentage of
        /// the clip.
        /// </summary>
        public int EndTimeStep;
        /// <summary>
        /// Offset from the piece's base position, not an absolute location.
        /// </summary>
        public Vector2 EndLocation;
        public CurveType Curve;

        // "S", "O", "I", "E", "C" or "B"
        internal static CurveType GetStringToCurve(string CurveString)
        {
            // The comparison is exact and case sensitive; any string other than the six codes
            // gives CurveType.None.
            CurveType Curve = CurveType.None;
            if (CurveString == "S")
            {
                Curve = CurveType.S_Smooth_In;
            }
            else if (CurveString == "O")
            {
                Curve = CurveType.O_Smooth_Out;
            }
            else if (CurveString == "I")
            {
                Curve = CurveType.I_InstantlyChangePosition;
            }
            else if (CurveString == "E")
            {
                Curve = CurveType.E_InstantAtEnd;
            }
            else if (CurveString == "C")
            {
                Curve = CurveType.C_Constant;
            }
            else if (CurveString == "B")
            {
                Curve = CurveType.B_BothEaseInAndOut;
            }

            return Curve;
        }

        /// <summary>
        /// Reverses GetStringToCurve. CurveType.None and any unlisted value give "NULL", which
        /// GetStringToCurve turns back into None.
        /// </summary>
        internal static string GetCurveToString(CurveType Curve)
        {
            if (Curve == CurveType.S_Smooth_In)
            {
                return "S";
            }
            else if (Curve == CurveType.O_Smooth_Out)
            {
                return "O";
            }
            else if (Curve == CurveType.I_InstantlyChangePosition)
            {
                return "I";
            }
            else if (Curve == CurveType.E_InstantAtEnd)
            {
                return "E";
            }
            else if (Curve == CurveType.C_Constant)
            {
                return "C";
            }
            else if (Curve == CurveType.B_BothEaseInAndOut)
            {
                return "B";
            }
            return "NULL";
        }
    }
}
