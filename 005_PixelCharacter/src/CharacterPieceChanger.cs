using System;
using System.Collections.Generic;
using PixelCharacter.Costumes;

namespace PixelCharacter
{
    /// <summary>
    /// Swaps costume pieces on a character and keeps the last committed outfit, so changes can be
    /// undone or saved as a profile.
    /// </summary>
    public class CharacterPieceChanger
    {
        CharacterPiecesBaseData[] defaultOutfit;

        /// <summary>
        /// Commits the character's current pieces as the outfit to restore and to save.
        /// </summary>
        public void SetDefaultOutfit(Character character)
        {
            defaultOutfit = character.PiecesAsBaseDataArray();
        }

        /// <summary>
        /// Puts the piece at index among pieceType's costume pieces on the character, in place of the
        /// piece of that type it wears, or on top when it wears none.
        /// </summary>
        public void HandleNewCostumePieceChange(ref Character character, string pieceType, int index, CostumeData cosData, SkeletonData skelData, Random rnd)
        {
            List<CharacterPiecesBaseData> pieces = new List<CharacterPiecesBaseData>(character.PiecesAsBaseDataArray());
            CharacterPiecesBaseData newPiece = cosData.ConvertToPieceBaseData(skelData, cosData.GetPiecesFor(pieceType)[index]);

            int existing = pieces.FindIndex(p => p.pieceType == pieceType);
            if (existing >= 0)
            {
                pieces[existing] = newPiece;
            }
            else
            {
                pieces.Add(newPiece);
            }
            DressCharacter(character, pieces.ToArray(), rnd);
        }

        public void RestoreOutfitToDefault(ref Character character, Random rnd)
        {
            if (defaultOutfit != null)
            {
                DressCharacter(character, defaultOutfit, rnd);
            }
        }

        /// <summary>
        /// The committed outfit as a profile; empty before any outfit is committed.
        /// </summary>
        public CharacterProfile RetrieveLastCommitedOutfit(CostumeData cosData)
        {
            CharacterProfile profile = new CharacterProfile();
            if (defaultOutfit != null)
            {
                foreach (CharacterPiecesBaseData piece in defaultOutfit)
                {
                    profile.AddToCurrentOutfit(piece.pieceType, piece.index);
                }
            }
            return profile;
        }

        void DressCharacter(Character character, CharacterPiecesBaseData[] pieces, Random rnd)
        {
            character.SetUpCharacterPieces(pieces, character.scale, character.numOfFrames, character.frameRate, character.frameRateMultiplier, rnd);
        }
    }
}
