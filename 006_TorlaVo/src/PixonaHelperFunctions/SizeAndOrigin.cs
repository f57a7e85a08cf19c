/*
 * Declares a static helper whose body is empty, so calling it changes nothing.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace TorlaVo.PixonaHelperFunctions
{
    internal class SizeAndOrigin
    {
        internal static void SetDrawOriginToPoint_ConsiderAllPieces(DrawOriginPosition origin, PixonaPiece RootPiece)
        {
        }
    }
}
