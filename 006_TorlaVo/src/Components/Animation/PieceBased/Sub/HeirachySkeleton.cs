/*
 * Orders a skeleton's parent-child links and applies them each frame to a character's child
 * pieces. CreateHierarchy keeps every piece whose root is not "Root" or "ROOT" and sorts the list
 * so that parents come before their children. CommitAnimationPositions then walks that order and
 * adds each parent piece's local offset to its child's offset. Child pieces are matched by the
 * PieceName on their first component.
 */
using System.Collections.Generic;

namespace TorlaVo.Components.Animation.PieceBased.Sub
{
    class HeirachySkeleton
    {
        public List<PieceBasedSkelletonPiece> skeletonpieces;

        /// <summary>
        /// Null until CreateHierarchy runs, so CreateHierarchy must be called before
        /// CommitAnimationPositions.
        /// </summary>
        List<Piece_Hierarchy> piece_hierarchy;

        public HeirachySkeleton()
        {
            skeletonpieces = new List<PieceBasedSkelletonPiece>();
        }

        public void CreateHierarchy()
        {
            piece_hierarchy = new List<Piece_Hierarchy>();
            for (int i = 0; i < skeletonpieces.Count; i++)
            {
                // Top-level pieces have no parent to inherit from, so they are left out. The check
                // is case-sensitive, and only these two spellings count.
                if (skeletonpieces[i].Root != "Root" && skeletonpieces[i].Root != "ROOT" )
                {
                    Piece_Hierarchy t = new Piece_Hierarchy(skeletonpieces[i].PieceName, skeletonpieces[i].Root);
                    piece_hierarchy.Add(t);
                }
            }
            // When a piece's parent sits at a later index, the piece is moved to the parent's slot
            // and the entries between shift up one, which puts the parent before it. The entry
            // shifted into slot i is then checked from i + 1 on.
            for (int i = 0; i < piece_hierarchy.Count; i++)
            {
                // With A under B and B under C, the list starts as [A, B]. At i = 0, B is found at
                // j = 1, A moves to slot 1, and the list becomes [B, A]. Parent links must not
                // form a cycle: with A under B and B under A, the two keep swapping without end.
                for (int j = 0; j < piece_hierarchy.Count; j++)
                {
                    if (piece_hierarchy[i].RootForThisPiece == piece_hierarchy[j].ThisPieceName)
                    {
                        for (int h = i; h < j; h++)
                        {
                            Piece_Hierarchy holder = piece_hierarchy[h];
                            piece_hierarchy[h] = piece_hierarchy[h + 1];
                            piece_hierarchy[h + 1] = holder;
                        }
                        j = i;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first child piece whose first component carries this name, or null when none
        /// does. Every child's components[0] must be a PieceBasedAnimator_Data, or the cast throws.
        /// </summary>
        public PixonaPiece GetPieceByName(PixonaPiece Parentpiece, string PieceName)
        {
            for (int j = 0; j < Parentpiece.pixonachildpieces.Count; j++)
            {
                if (((TorlaVo.Components.Animation.PieceBased.PieceBasedAnimator_Data)Parentpiece.pixonachildpieces[j].components[0]).PieceName == PieceName)
                {
                    return Parentpiece.pixonachildpieces[j];
                }
            }
            return null;
        }

        public void CommitAnimationPositions(PixonaPiece Parentpiece)
        {
            // Entries are visited in sorted order, so a parent receives its own offset before any
            // of its children read it. A child whose name matches receives the offset of every
            // piece that matches the parent name.
            for (int i = 0; i < piece_hierarchy.Count; i++)
            {
                for (int j = 0; j < Parentpiece.pixonachildpieces.Count; j++)
                {
                    if (((TorlaVo.Components.Animation.PieceBased.PieceBasedAnimator_Data)Parentpiece.pixonachildpieces[j].components[0]).PieceName == piece_hierarchy[i].ThisPieceName)
                    {
                        for (int z = 0; z < Parentpiece.pixonachildpieces.Count; z++)
                        {
                            if (((TorlaVo.Components.Animation.PieceBased.PieceBasedAnimator_Data)Parentpiece.pixonachildpieces[z].components[0]).PieceName == piece_hierarchy[i].RootForThisPiece)
                            {
                                Parentpiece.pixonachildpieces[j].AddOffset_WillResetEachFrame( Parentpiece.pixonachildpieces[z].GetLocalOffset_ResetToZeroEveryFrame(), false);
                            }
                        }
                    }
                }
            }
        }




    }
}
