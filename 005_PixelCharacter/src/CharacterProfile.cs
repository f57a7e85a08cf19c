using System.Collections.Generic;
using PixelCharacter.Costumes;

namespace PixelCharacter
{
    /// <summary>
    /// A saved outfit: one entry per worn piece, its piece type and its index among the costume
    /// pieces of that type, root first and in drawing order.
    /// </summary>
    public class CharacterProfile
    {
        public List<KeyValuePair<string, int>> currentOutfit = new List<KeyValuePair<string, int>>();

        public CharacterProfile()
        {
        }

        public CharacterProfile(CharacterProfile copyThis)
        {
            currentOutfit.AddRange(copyThis.currentOutfit);
        }

        public void AddToCurrentOutfit(CostumePiece piece)
        {
            AddToCurrentOutfit(piece.pieceType, piece.index);
        }

        /// <summary>
        /// A piece type already worn is swapped in place, so the drawing order stays.
        /// </summary>
        public void AddToCurrentOutfit(string pieceType, int index)
        {
            for (int i = 0; i < currentOutfit.Count; i++)
            {
                if (currentOutfit[i].Key == pieceType)
                {
                    currentOutfit[i] = new KeyValuePair<string, int>(pieceType, index);
                    return;
                }
            }
            currentOutfit.Add(new KeyValuePair<string, int>(pieceType, index));
        }

        public List<CharacterPiecesBaseData> AsCharacterPieceBaseData(SkeletonData skel, CostumeData costumes)
        {
            List<CharacterPiecesBaseData> result = new List<CharacterPiecesBaseData>();
            foreach (KeyValuePair<string, int> entry in currentOutfit)
            {
                result.Add(costumes.ConvertToPieceBaseData(skel, costumes.GetPiecesFor(entry.Key)[entry.Value]));
            }
            return result;
        }
    }
}
