/*
 * Links a piece to the speech anchor used to place text boxes, given in scale-one pixel space.
 */
using Microsoft.Xna.Framework;

namespace TorlaVo.Components.PixelCharacter.Speech
{
    class PieceAndOffsetPair
    {
        public PixonaPiece piece;
        public Vector2 SpeechLocation;
        public PieceAndOffsetPair(PixonaPiece _piece, Vector2 _Location)
        {
            piece = _piece;
            SpeechLocation = _Location;

        }
    }
}
