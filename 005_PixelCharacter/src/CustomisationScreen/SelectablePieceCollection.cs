using System.Collections.Generic;
using PixelCharacter.Costumes;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// The costume pieces offered for the chosen sub piece type.
    /// </summary>
    class SelectablePieceCollection
    {
        CostumeData cosDataRef;
        public SubPieceType subPieceType;
        public string pieceType;
        public List<CostumePiece> pieces;

        public SelectablePieceCollection(SubPieceType _subPieceType, CostumeData cosData, SkeletonData skelData)
        {
            cosDataRef = cosData;
            ChangeToNewPiece(_subPieceType);
        }

        /// <summary>
        /// A type with no costume pieces gives an empty list.
        /// </summary>
        public void ChangeToNewPiece(SubPieceType _subPieceType)
        {
            subPieceType = _subPieceType;
            pieceType = _subPieceType.ToString().ToLowerInvariant();
            pieces = cosDataRef.GetPiecesFor(pieceType);
            if (pieces == null)
            {
                pieces = new List<CostumePiece>();
            }
        }
    }
}
