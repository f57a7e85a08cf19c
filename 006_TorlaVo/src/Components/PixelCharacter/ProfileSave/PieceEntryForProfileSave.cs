/*
 * Stores a tree of piece names, each with the bone it sits on, for a character profile. It can be
 * saved in two ways, both depth-first with each node ahead of its children: as a compact string of
 * data-set indexes, or through the engine writer. The reader constructor rebuilds the tree by
 * reading fields in the same order that SavePieceEntryForProfileSave writes them.
 */
using TorlaVo.PixelCharacter;
using System.Collections.Generic;

namespace TorlaVo.Components.PixelCharacter.ProfileSave
{
    public class PieceEntryForProfileSave
    {
        public string PieceName;
        public string BoneName;

        //for writing on disk
        public List<PieceEntryForProfileSave> ChildPieces;
        public PieceEntryForProfileSave(PC_PieceEntry pieceentry)
        {
            PieceName = pieceentry.RefName;
            BoneName = pieceentry.SkeletonPart;
            ChildPieces = new List<PieceEntryForProfileSave>();
        }
        public PieceEntryForProfileSave(string _PieceName, string _Bone_Name)
        {
            ChildPieces = new List<PieceEntryForProfileSave>();
            PieceName = _PieceName;
            BoneName = _Bone_Name;
        }

        /// <summary>
        /// Each node appends "pieceIndex,boneIndex#", and its children follow. For example, a node
        /// with indexes 3 and 7 and one child with 4 and 1 gives "3,7#4,1#". No child counts are
        /// written into this string.
        /// </summary>
        public void GetThisProfileToCompressedString(PxelCharacterDataSet pixelcharacterdata, ref string CompressedString)
        {
            CompressedString += pixelcharacterdata.GetStringToPieceIndex(PieceName).ToString() + ",";
            CompressedString += pixelcharacterdata.GetStringToSkeletonIndex(BoneName).ToString() + "#";

            
            for (int i = 0; i < ChildPieces.Count; i++)
            {
                ChildPieces[i].GetThisProfileToCompressedString(pixelcharacterdata, ref CompressedString);
            }


           
        }

        public void AddChildPiece(PieceEntryForProfileSave pieceentry)
        {
            ChildPieces.Add(pieceentry);
        }


        //ADDING SAVE AND LOAD OF CUSTOM PROFILE TO LOCAL FILES
        public void SavePieceEntryForProfileSave(SEngine.Writer writer)
        {
            // The field order here must match the reader constructor; the child count comes before
            // the children so the reader knows how many to read back.
            writer.WriteString("p", PieceName);
            writer.WriteString("p", BoneName);
            writer.WriteInt("p", ChildPieces.Count);
            for (int i = 0; i < ChildPieces.Count; i++)
            {
                ChildPieces[i].SavePieceEntryForProfileSave(writer);
            }
        }



        /// <summary>
        /// Reads piece, bone and child count, then builds each child recursively from the same
        /// reader, mirroring the save order.
        /// </summary>
        public PieceEntryForProfileSave(SEngine.Reader reader)
        {
            reader.ReadString("p", ref PieceName);
            reader.ReadString("p", ref BoneName);
            int ChildCount = 0;
            reader.ReadInt("p", ref ChildCount);

            ChildPieces = new List<PieceEntryForProfileSave>();
            for (int i = 0; i < ChildCount; i++)
            {
                PieceEntryForProfileSave n = new PieceEntryForProfileSave(reader);
                ChildPieces.Add(n);

            }
        }







    }
}
