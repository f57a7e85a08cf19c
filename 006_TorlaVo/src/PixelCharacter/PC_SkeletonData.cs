/*
 * Holds the bones loaded from one skeleton file and picks bones from them at random.
 * AddSkeletonEntry stores every bone and also files root bones in a separate list, updating the
 * root weight totals as each arrives, so those totals match the root list only when roots are
 * added through that method. GetRandomRootBone then draws a weighted random root, and
 * GetChildrenOfThisSkeletonPiece turns a bone's randomly chosen child names into bone objects.
 * Name lookups scan linearly and fall back to the first entry when nothing matches, so they return
 * an entry rather than null but throw on an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorlaVo.PixelCharacter.Skeleton;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;


namespace TorlaVo.PixelCharacter
{
    public class PC_SkeletonData
    {
        // Root handling things
        private int TotalRootWeight;
        /// <summary>
        /// Counts root bones added with RootWeight exactly -1; those share equal chances, while any
        /// other root weight is summed into TotalRootWeight instead.
        /// </summary>
        private int TotalRootsWithAverageWeight;
        public List<PC_SkeletonEntry> Ref_Roots_skeletonEntries;
        public List<PC_SkeletonEntry> skeletonEntries;
        public string FileName;
        public PC_SkeletonData()
        {

            //Reference things...
            Ref_Roots_skeletonEntries = new List<PC_SkeletonEntry>();
            skeletonEntries = new List<PC_SkeletonEntry>();
            TotalRootWeight = 0;
        }

        /// <summary>
        /// Returns the index of the first bone with this name, or 0 when none matches, so a miss
        /// cannot be told apart from a match on the first bone.
        /// </summary>
        public int GetStringToSkeletonIndex(string BoneName)
        {
            for (int i = 0; i < skeletonEntries.Count; i++)
            {
                if ( skeletonEntries[i].SkeletonPieceName == BoneName)
                {
                    return i;
                }
            }

            return 0;
        }

        public void AddSkeletonEntry(PC_SkeletonEntry skeletonEntry)
        {
            skeletonEntries.Add(skeletonEntry);

            if (skeletonEntry.Root)
            {
                Ref_Roots_skeletonEntries.Add(skeletonEntry);

                if (skeletonEntry.RootWeight == -1)
                {
                    TotalRootsWithAverageWeight++;
                }
                else
                {
                    TotalRootWeight += skeletonEntry.RootWeight;
                }
            }
        }

        /// <summary>
        /// Asks the parent bone for its randomly rolled child names, then resolves each through
        /// GetBoneByName, so an unknown name becomes the first bone rather than being dropped.
        /// </summary>
        public List<PC_SkeletonEntry> GetChildrenOfThisSkeletonPiece(PC_SkeletonEntry skeletonparent, Random Rnd)
        {
            List<string> NamesToReturn = skeletonparent.GetChildrenNames(Rnd);
            List<PC_SkeletonEntry> SkeleEntryToReturn = new List<PC_SkeletonEntry>();
            for (int i = 0; i < NamesToReturn.Count; i++)
            {
                SkeleEntryToReturn.Add(GetBoneByName(NamesToReturn[i]));
            }

            return SkeleEntryToReturn;
        }

        public PC_SkeletonEntry GetBoneByName(string Name)
        {
            for (int i = 0; i < skeletonEntries.Count; i++ )
            {
                if (skeletonEntries[i].SkeletonPieceName == Name)
                {
                    return skeletonEntries[i];
                }
            }

            return skeletonEntries[0];
        }

        public PC_SkeletonEntry GetRootBoneByName(string Name)
        {
            for (int i = 0; i < Ref_Roots_skeletonEntries.Count; i++)
            {
                if (Ref_Roots_skeletonEntries[i].SkeletonPieceName == Name)
                {
                    return Ref_Roots_skeletonEntries[i];
                }
            }

            return Ref_Roots_skeletonEntries[0];
        }

        /// <summary>
        /// Draws a root in two stages. Example with four roots, two unweighted and two weighted 3
        /// and 1: a roll of 0..3 below 2 returns the matching unweighted root, giving each a 1-in-4
        /// chance; otherwise a roll of 0..3 over the total weight 4 walks the weighted roots, where
        /// 0 to 2 return the first and 3 returns the second.
        /// </summary>
        public PC_SkeletonEntry GetRandomRootBone(Random Rnd)
        {
            int TotalRoottoGet;

            if (TotalRootsWithAverageWeight > 0) //any of the root bones don't have designated weight values, which will make getting a root for weights different
            {
                int FavorWeightedPieces = Rnd.Next(0, Ref_Roots_skeletonEntries.Count);
                if (FavorWeightedPieces < TotalRootsWithAverageWeight)
                {
                    for (int i = 0; i < Ref_Roots_skeletonEntries.Count; i++)
                    {
                        if (Ref_Roots_skeletonEntries[i].RootWeight < 0)
                        {
                            FavorWeightedPieces--;
                            if (FavorWeightedPieces < 0)
                            {
                                return Ref_Roots_skeletonEntries[i];
                            }
                        }
                    }
                }
            }

            // With a total of 0, Rnd.Next(0, 0) yields 0 and subtracting zero weights never takes
            // it below zero, so control falls through to the failsafe below.
            TotalRoottoGet = Rnd.Next(0, TotalRootWeight);

            for (int i = 0; i < Ref_Roots_skeletonEntries.Count; i++)
            {
                if (Ref_Roots_skeletonEntries[i].RootWeight >= 0)
                {
                    TotalRoottoGet -= Ref_Roots_skeletonEntries[i].RootWeight;
                    if (TotalRoottoGet < 0)
                    {
                        return Ref_Roots_skeletonEntries[i];
                    }
                }
            }

            //failsafe... this is if none of the bones have any weight values.
            if (TotalRootWeight == 0)
            {
                // Counts the roots with a non-negative weight (all zero at this point) and picks
                // one of them with equal chance by stepping a countdown through them.
                int TotalRootsWithAverageWeights = Ref_Roots_skeletonEntries.Count - TotalRootsWithAverageWeight;
                if (TotalRootsWithAverageWeights > 0)
                {
                    var FailSafe = Rnd.Next(0, TotalRootsWithAverageWeights);

                    for (int i = 0; i < Ref_Roots_skeletonEntries.Count; i++)
                    {
                        if (Ref_Roots_skeletonEntries[i].RootWeight >= 0)
                        {
                            FailSafe--;
                            if (FailSafe < 0)
                            {
                                return Ref_Roots_skeletonEntries[i];
                            }
                        }
                    }
                }
                else
                {
                    int FinalSafeGuard = Rnd.Next(0, Ref_Roots_skeletonEntries.Count);
                    return Ref_Roots_skeletonEntries[FinalSafeGuard];
                }
            }

            return Ref_Roots_skeletonEntries[0];
        }


    }
}
