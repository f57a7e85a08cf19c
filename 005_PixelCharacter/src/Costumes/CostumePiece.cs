using Microsoft.Xna.Framework;

namespace PixelCharacter.Costumes
{
    /// <summary>
    /// One costume piece from the costume CSV: its sprite rectangle and the skeleton node (piece
    /// type) it dresses. offset holds the node offset in X and the height in the character in Y.
    /// </summary>
    public class CostumePiece
    {
        public string name;
        public string pieceType;
        public Rectangle sourceRect;
        public Vector2 offset;
        public int animFrames;

        /// <summary>
        /// Position among the pieces of the same type, set by CostumeData.AddPiece.
        /// </summary>
        public int index;

        public CostumePiece(string _name, string _pieceType, Rectangle _sourceRect, Vector2 _offset, int _animFrames)
        {
            name = _name;
            pieceType = _pieceType;
            sourceRect = _sourceRect;
            offset = _offset;
            animFrames = _animFrames;
        }
    }
}
