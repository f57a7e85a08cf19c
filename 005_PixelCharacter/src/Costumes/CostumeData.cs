using System;
using System.Collections.Generic;

namespace PixelCharacter.Costumes
{
    /// <summary>
    /// All costume pieces, grouped by piece type in the order they were added.
    /// </summary>
    public class CostumeData
    {
        Dictionary<string, List<CostumePiece>> pieces = new Dictionary<string, List<CostumePiece>>();

        public void AddPiece(CostumePiece piece)
        {
            List<CostumePiece> list;
            if (!pieces.TryGetValue(piece.pieceType, out list))
            {
                list = new List<CostumePiece>();
                pieces.Add(piece.pieceType, list);
            }
            piece.index = list.Count;
            list.Add(piece);
        }

        /// <summary>
        /// Null when no piece of that type exists.
        /// </summary>
        public List<CostumePiece> GetPiecesFor(string pieceType)
        {
            List<CostumePiece> list;
            if (pieceType != null && pieces.TryGetValue(pieceType, out list))
            {
                return list;
            }
            return null;
        }

        /// <summary>
        /// Throws when no piece of that type exists, naming the type.
        /// </summary>
        public CostumePiece GetRandomPiece(Random rnd, string pieceType)
        {
            List<CostumePiece> list = GetPiecesFor(pieceType);
            if (list == null || list.Count == 0)
            {
                throw new Exception("no costume pieces for " + pieceType);
            }
            return list[rnd.Next(list.Count)];
        }

        /// <summary>
        /// A piece with more than one animation frame animates. It hangs from its skeleton node,
        /// lifted by its height and shifted by its node offset.
        /// </summary>
        public CharacterPiecesBaseData ConvertToPieceBaseData(SkeletonData skel, CostumePiece piece)
        {
            return new CharacterPiecesBaseData(skel.GetNode(piece.pieceType),
                piece.sourceRect,
                0,
                piece.animFrames > 1,
                piece.offset,
                piece.pieceType,
                piece.index);
        }
    }
}
