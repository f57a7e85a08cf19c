using TorlaVo.Components.Animation;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using System;
using System.Collections.Generic;
using System.Linq;


namespace AlraNex.MonsterGen.Pieces
{
    enum PieceFlag
    {
        AnimatesDuringWalk, //this means it will animate during walk cycles, used mainly for wings that fold in when walking and out for flying.
        AnimatedWhenFlying, //most likely wings or any pieces that get animated when we go into "flying" sequence.
        Count              //must always be the last element in this enum since it is used to determine how many flags there are, and its index works great into it.
    }
}

namespace TorlaVo.PixelCharacter.Pieces
{
    public class PC_DuplicatePair
    {
        public string BoneName;
        public List<string> RefPieceNames;
        public PC_DuplicatePair(string _BoneName)
        {
            BoneName = _BoneName;
            RefPieceNames = new List<string>();
        }

    }


    public class PC_PieceData
    {
        public string FileName;

        public List<PC_PieceEntry> pieceentries;

        public PC_PieceData()
        {
            pieceentries = new List<PC_PieceEntry>();
        }

        public void AddPieceEntry(PC_PieceEntry pieceentry)
        {
            pieceentries.Add(pieceentry);
        }

        public string GetBoneForThisPiece(string PieceName)
        {
            return GetPieceEntryByName(PieceName).SkeletonPart;
        }

        public int GetStringToPieceIndex(string PieceName)
        {
            for (int i = 0;  i < pieceentries.Count; i++)
            {
                if (pieceentries[i].RefName == PieceName)
                {
                    return i;
                }
            }

            return 0;
        }

        public PC_PieceEntry GetPieceEntryByName(string Name)
        {
            for (int i = 0; i < pieceentries.Count; i++)
            {
                if (pieceentries[i].RefName == Name)
                {
                    return pieceentries[i];
                }
            }

            return pieceentries[0];
        }

        public PC_PieceEntry GetPieceEntryByNameAndBone(string SkeletonPartName, string PieceName)
        {
            for (int i = 0; i < pieceentries.Count; i++)
            {
                if (pieceentries[i].RefName == PieceName && pieceentries[i].SkeletonPart ==SkeletonPartName )
                {
                    return pieceentries[i];
                }
            }

            return pieceentries[0];
        }

        /// <summary>
        /// Picks a piece for a bone while avoiding pieces already used on that bone in this
        /// character. It gives up after 20 repeats and accepts a duplicate, so it always
        /// terminates.
        /// </summary>
        public PC_PieceEntry GetPieceForThisSkeleton(string SkeletonPartName, ref List<PC_DuplicatePair> NamesToExclude, ref List<string> CharacterSets, Random Rnd)
        {

            int BoneIndex = -1;
            for (int i = 0; i < NamesToExclude.Count; i++)
            {
                // No break, so if a bone appears twice the last match wins.
                if (NamesToExclude[i].BoneName == SkeletonPartName)
                {
                    BoneIndex = i;
                }
            }

            if (BoneIndex == -1)
            {
                PC_DuplicatePair dup = new PC_DuplicatePair(SkeletonPartName);
                NamesToExclude.Add(dup);
                BoneIndex = NamesToExclude.Count - 1;
            }

            bool Avallable = false;
            int ColliCheck = 0;
            while (false == Avallable)
            {

                var piece = GetPieceForThisSkeleton(SkeletonPartName, ref CharacterSets, Rnd);
                ColliCheck++;
                bool Wasfound = false;
                for (int i = 0; i < NamesToExclude[BoneIndex].RefPieceNames.Count; i++)
                {
                    if (NamesToExclude[BoneIndex].RefPieceNames[i] == piece.RefName)
                    {
                        Wasfound = true;
                    }
                }

                if (!Wasfound || ColliCheck > 20)
                {
                    // Pieces with AllowDuplicates, and "NONE", are never recorded, so they can
                    // repeat freely.
                    if (piece.RefName != "NONE" && false == piece.AllowDuplicates)
                    {
                        NamesToExclude[BoneIndex].RefPieceNames.Add(piece.RefName);
                    }

                    return piece;
                }

            }

            return GetPieceForThisSkeleton(SkeletonPartName, ref CharacterSets, Rnd);
        }

        /// <summary>
        /// Picks among this bone's pieces. Pieces with a CharacterSet not already in CharacterSets
        /// are excluded, unless that would exclude all of them. Pieces with an empty CharacterSet
        /// always stay.
        /// </summary>
        public PC_PieceEntry GetPieceForThisSkeleton(string SkeletonPartName, ref List<string> CharacterSets, Random Rnd)
        {
            //can get I think about 40% quicker time on this if on load we debit all pieces attached to one type of skeleton,
            //aka all left wings are in one bin for example, and each face is in one bin, and so on and so fourth.  Shouldn't be a huge deal though since
            //this is for entity build, not runtime execution.
            List<int> PieceIndexToByPass = new List<int>();
            int TotalFixedByPass = 0;
            int TotalRandomByPass = 0;

            //now, do a positive mutual exclusive character set check to  speed it up a bit since that costs more. Below we run through ALL symbols which is a costly thing to do still as they're mostly over NONE which is a waste of cycles
            List<int> PieceIndexToByPassForPositiveCharacterSetInclude = new List<int>();
            int TotalPieceEntriesWithThisSkeletonPart = 0;

            if (CharacterSets.Count>0)
            {

                for (int j = 0; j < pieceentries.Count; j++)
                {
                    if (pieceentries[j].SkeletonPart == SkeletonPartName)
                    {
                        //positive only include mutual exclusive character set check to skip this entir epiece entry because it's not on our charset that we're looking for
                        bool TotallyFoundCharacter = false;
                        TotalPieceEntriesWithThisSkeletonPart++;
                        if (pieceentries[j].CharacterSet.Length > 0)
                        {
                            for (int k = 0; k < CharacterSets.Count; k++)
                            {
                                if (pieceentries[j].CharacterSet == CharacterSets[k])
                                {
                                    TotallyFoundCharacter = true;
                                }
                            }

                            if (!TotallyFoundCharacter)
                            {
                                PieceIndexToByPassForPositiveCharacterSetInclude.Add(j);
                            }
                        }
                    }
                }

                // If every piece on this bone is outside the chosen sets, the filter is dropped so
                // something can still be picked.
                if (PieceIndexToByPassForPositiveCharacterSetInclude.Count == TotalPieceEntriesWithThisSkeletonPart)
                {
                    PieceIndexToByPassForPositiveCharacterSetInclude = new List<int>();
                }
            }

            //'shuffler with excluders
            for (int i = 0; i < pieceentries.Count; i++)
            {
                if (pieceentries[i].SkeletonPart == SkeletonPartName)
                {
                    bool PositiveWasFound = false;
                    for (int k = 0; k < PieceIndexToByPassForPositiveCharacterSetInclude.Count; k++)
                    {
                        if (PieceIndexToByPassForPositiveCharacterSetInclude[k] == i)
                        {
                            PositiveWasFound = true;
                        }
                    }

                    if (!PositiveWasFound)
                    {
                        if (pieceentries[i].RandomWeight > -1)
                        {
                            TotalRandomByPass += pieceentries[i].RandomWeight;
                        }
                        else
                        {
                            TotalFixedByPass++;
                        }

                        PieceIndexToByPass.Add(i);
                    }
                }
            }

            //Get Fixed pieces first
            if (TotalFixedByPass > 0)
            {
                var FavorFixedPieces = Rnd.Next(0, PieceIndexToByPass.Count);
                if (FavorFixedPieces < TotalFixedByPass)
                {
                    for (int i = 0; i < PieceIndexToByPass.Count; i++)
                    {
                        if (pieceentries[PieceIndexToByPass[i]].RandomWeight < 0)
                        {
                            FavorFixedPieces--;
                            if (FavorFixedPieces < 0)
                            {
                                // Choosing a themed piece adds its set to CharacterSets, which
                                // narrows later picks for the same character.
                                if (pieceentries[PieceIndexToByPass[i]].CharacterSet.Length > 0)
                                {
                                    bool AlreadyFoundCharacterSet = false;
                                    for (int k = 0; k < CharacterSets.Count; k++)
                                    {
                                        if (CharacterSets[k] == pieceentries[PieceIndexToByPass[i]].CharacterSet)
                                        {
                                            AlreadyFoundCharacterSet = true;    
                                        }
                                    }
                                    if (!AlreadyFoundCharacterSet)
                                    {
                                        CharacterSets.Add(pieceentries[PieceIndexToByPass[i]].CharacterSet);
                                    }
                                }

                                return pieceentries[PieceIndexToByPass[i]];
                            }
                        }
                    }
                }
            }
            
            // Pieces picked by weight here do not add their CharacterSet, unlike the fixed-piece
            // branch above.
            int TotalWeightSoFar = Rnd.Next(0, TotalRandomByPass);
            for (int i = 0; i < PieceIndexToByPass.Count; i++)
            {
                if (pieceentries[PieceIndexToByPass[i]].RandomWeight > -1)
                {
                    TotalWeightSoFar -= pieceentries[PieceIndexToByPass[i]].RandomWeight;
                    if (TotalWeightSoFar < 0) 
                    {
                        return pieceentries[PieceIndexToByPass[i]];
                    }
                }
            }

            
            // Fallback when nothing is selected, including a bone with no pieces.
            return pieceentries[0];
        }
    }
}
