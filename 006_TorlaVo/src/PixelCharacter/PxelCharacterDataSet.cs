/*
 * Builds a layered pixel character as a tree of PixonaPiece objects, either by rolling random
 * pieces against a skeleton or by replaying a saved profile. GetRandomCharacter picks a root bone
 * and its piece, builds the root, then AddPiecesToThisPiece_Recurssive walks the skeleton's
 * children depth first, picking and building one piece per child bone. While doing so it mirrors
 * the built tree in PieceEntryForProfileSave nodes, which are stored on the character component.
 * CreatePixelCharacterFromSaveProfile later walks that saved tree instead of rolling. In both
 * paths one CharacterSets list is passed by ref through every level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using TorlaVo.PixelCharacter.Pieces;
using TorlaVo.PixelCharacter.Sockets;
using TorlaVo.PixelCharacter.Skeleton;
using TorlaVo.Components.PixelCharacter;
using TorlaVo.Components.PixelCharacter.ProfileSave;

namespace TorlaVo.PixelCharacter
{
    public class PxelCharacterDataSet
    {
        /// <summary>
        /// The constructor leaves both catalogues null, so they must be assigned before any lookup
        /// or build method is called.
        /// </summary>
        public PC_PieceData piecedata;
        public PC_SkeletonData skeleton;
        
        public PxelCharacterDataSet()
        {

        }

        public int GetStringToPieceIndex(string PieceName)
        {
            return piecedata.GetStringToPieceIndex(PieceName);
        }

        public int GetStringToSkeletonIndex(string BoneName)
        {
            return skeleton.GetStringToSkeletonIndex(BoneName);
        }

        /// <summary>
        /// Returns the character component and, through the out parameters, the root piece and the
        /// frame rate that every piece's animator was built with.
        /// </summary>
        public Component_PixelCharacter GetRandomCharacter(out PixonaPiece pixelcharacterasSelvanexPiece, out float FrameRate, System.Random Rnd, float MainScale, List<Texture2D> texturesByIndex, int GameSpecificFlagCount=0, bool WillWorldOffsetDraw=true, string ForceThisRootBone="", string ForceToThisPiece = "",
            SocketDataSetMultiHolder Sockets = null, SocketDataSetMultiHolder MountPoints=null, List<List_SocketDataSet> extrasocketdata = null)
        {
            FrameRate = 1f / 12f;
            // Forcing a piece replaces any ForceThisRootBone argument with the bone that piece
            // belongs to, so the skeleton and the piece always match.
            if (ForceToThisPiece != "")
            {
                ForceThisRootBone = piecedata.GetBoneForThisPiece(ForceToThisPiece);
            }

            PC_SkeletonEntry skeletnetrypart;
            List<string> CharacterSets = new List<string>();

            if (ForceThisRootBone != "")
            {
                skeletnetrypart = skeleton.GetRootBoneByName(ForceThisRootBone);
            }
            else
                skeletnetrypart = skeleton.GetRandomRootBone(Rnd);

            // -1 marks an unset speed, so any value above it, including 0, replaces the 1/12
            // default; for example 0.1 becomes the rate handed to every piece.
            if ((skeletnetrypart.MasterAnimationSpeed > -1f))
            {
                FrameRate = skeletnetrypart.MasterAnimationSpeed;
            }

            PC_PieceEntry PieceEntry;


            if (ForceToThisPiece == "")
            {
                PieceEntry = piecedata.GetPieceForThisSkeleton(skeletnetrypart.SkeletonPieceName, ref CharacterSets, Rnd);
            }
            else
            {
                PieceEntry = piecedata.GetPieceEntryByName(ForceToThisPiece);
                // On the random path the piece lookup fills CharacterSets through its ref
                // argument; a forced piece skips that lookup, so its set is recorded here. Empty
                // set names are skipped and duplicates are not added.
                if (PieceEntry.CharacterSet.Length > 0 && !CharacterSets.Contains(PieceEntry.CharacterSet))
                {
                    CharacterSets.Add(PieceEntry.CharacterSet);
                }
            }

            Component_PixelCharacter animteacom = new Component_PixelCharacter();

            // The root is built with IsRoot true and no parent, so its animator is not attached to
            // any other animator.
            PixonaPiece root = PC_PieceEntry.ConstructThisPiece(animteacom, Rnd, PieceEntry, texturesByIndex, MainScale, GameSpecificFlagCount, WillWorldOffsetDraw, ref CharacterSets, Sockets, MountPoints, true, null, extrasocketdata, FrameRate);
            animteacom.SetPieceReference(root);
            animteacom.SetRefName(skeletnetrypart + "_" + ForceToThisPiece);
            // Profile node for the root; the recursion hangs child nodes under it so the saved
            // tree matches the built one.
            PieceEntryForProfileSave pieceentryprofile = new PieceEntryForProfileSave(PieceEntry);

            if(skeletnetrypart.Flies)
            {
                animteacom.AddFlight(skeletnetrypart.flightdata, MainScale, Rnd);
            }

            //children of the root
            AddPiecesToThisPiece_Recurssive(root, Rnd, animteacom, pieceentryprofile, skeletnetrypart, texturesByIndex, MainScale, GameSpecificFlagCount, WillWorldOffsetDraw, ref CharacterSets, Sockets, MountPoints, extrasocketdata, FrameRate);

            // Without mount points the root is drawn from its centre; with them, the animation
            // controller is added instead, once the tree is complete.
            if(MountPoints == null)
            {
                root.SetDrawOriginToPoint(SEngine.DrawOriginPosition.Centre);
            }

            // The component is added only after the whole tree is built, so every child piece
            // already exists when it is attached to the root.
            root.AddComponent(animteacom);
            animteacom.AddProfileToSave(pieceentryprofile);

            pixelcharacterasSelvanexPiece = root;

            if(MountPoints != null)
            {
                animteacom.AddAnimationController(ref pixelcharacterasSelvanexPiece);
            }

            return animteacom;
        }

        /// <summary>
        /// Depth first: each child piece's own subtree is finished before the next sibling bone is
        /// handled.
        /// </summary>
        private void AddPiecesToThisPiece_Recurssive(PixonaPiece pixonapiece, System.Random Rnd, Component_PixelCharacter pixelcharacter_component, PieceEntryForProfileSave pieceentryprofile, PC_SkeletonEntry skeletonentry, 
            List<Texture2D> texturesByIndex, float MainScale, int GameSpecificFlagCount, bool WillWorldOffsetDraw, ref List<string> CharacterSets, SocketDataSetMultiHolder Sockets = null, SocketDataSetMultiHolder MountinPoints = null, List<List_SocketDataSet> extrasocketdata = null,
            float DefaultFramRate = 1f/12f)
        {
            //and the children OF THAT MEMBER
            List<PC_SkeletonEntry> piecenames_andchildren = skeleton.GetChildrenOfThisSkeletonPiece(skeletonentry, Rnd);
            // Created afresh on each call, so duplicate checks cover only the siblings under one
            // parent, while CharacterSets is shared across the whole character.
            List<PC_DuplicatePair> duplicatecharecterchecks = new List<PC_DuplicatePair>();
            for (int q = 0; q < piecenames_andchildren.Count; q++)
            {

                // Unlike the root lookup, this overload also takes the sibling duplicate list.
                PC_PieceEntry PieceEntry = piecedata.GetPieceForThisSkeleton(piecenames_andchildren[q].SkeletonPieceName, ref duplicatecharecterchecks, ref CharacterSets, Rnd);
                // A null piece ends this branch: no piece is built for the bone, and the bone's
                // own children are never visited.
                if (!PieceEntry.PieceIsNull)
                {
                    // Passing the parent piece makes ConstructThisPiece attach the child's
                    // animator to the parent's animator.
                    PixonaPiece childpiece = PC_PieceEntry.ConstructThisPiece(pixelcharacter_component, Rnd, PieceEntry, texturesByIndex, MainScale, GameSpecificFlagCount, WillWorldOffsetDraw, ref CharacterSets, Sockets, MountinPoints,
                        false, pixonapiece, extrasocketdata, DefaultFramRate);
                    PieceEntryForProfileSave newchildpieceentry = new PieceEntryForProfileSave(PieceEntry);
                    AddPiecesToThisPiece_Recurssive(childpiece, Rnd, pixelcharacter_component, newchildpieceentry, piecenames_andchildren[q], texturesByIndex, MainScale, GameSpecificFlagCount, WillWorldOffsetDraw, ref CharacterSets, Sockets, MountinPoints, extrasocketdata, DefaultFramRate);
                    pixonapiece.AddChildPixonaPiece(childpiece);
                    // The child's profile node is added here, so skipped null pieces leave no
                    // trace in the saved profile.
                    pieceentryprofile.AddChildPiece(newchildpieceentry);
                }
            }
        }
        
        //For the profiled version, we use the character sets to ensure that we dont already equip something of our own kind
        public Component_PixelCharacter CreatePixelCharacterFromSaveProfile(PixelCharacterProfile profileToLoadFrom, Random Rnd, out PixonaPiece pixelcharacterasSelvanexPiece, float MainScale, List<Texture2D> texturesByIndex, int GameSpecificFlagCount = 0,
            bool WillWorldOffsetDraw = true, SocketDataSetMultiHolder Sockets = null, SocketDataSetMultiHolder MountPoints = null, List<List_SocketDataSet> extrasocketdata = null, float DefaultFramRate = 1f/12f)
        {
            
            // No rolling here: each piece is found by the bone name and piece name stored in the
            // profile, starting with the root node.
            PC_PieceEntry PieceEntry = piecedata.GetPieceEntryByNameAndBone(profileToLoadFrom.pieceEntryForProfileSave.BoneName, profileToLoadFrom.pieceEntryForProfileSave.PieceName);

            Component_PixelCharacter animteacom = new Component_PixelCharacter();
            animteacom.SetRefName(profileToLoadFrom.pieceEntryForProfileSave.BoneName + "_" + profileToLoadFrom.pieceEntryForProfileSave.PieceName);
            List<string> CharacterSets = new List<string>();
            PixonaPiece root = PC_PieceEntry.ConstructThisPiece(animteacom, Rnd, PieceEntry, texturesByIndex, MainScale, GameSpecificFlagCount, WillWorldOffsetDraw, ref CharacterSets, Sockets, MountPoints, true, null, extrasocketdata, DefaultFramRate);
            animteacom.SetPieceReference(root);

            // The root skeleton entry is looked up only to decide whether the character flies.
            PC_SkeletonEntry skeletnetrypart = skeleton.GetRootBoneByName(profileToLoadFrom.pieceEntryForProfileSave.BoneName);
            if (skeletnetrypart.Flies)
            {
                animteacom.AddFlight(skeletnetrypart.flightdata, MainScale, Game1.Rnd);
            }
                    //children of the root
                    LoadPiecesToThisPiece_Recurssive(root, Rnd, animteacom, profileToLoadFrom.pieceEntryForProfileSave, texturesByIndex, MainScale, GameSpecificFlagCount, WillWorldOffsetDraw, ref CharacterSets, Sockets, MountPoints, extrasocketdata, DefaultFramRate);

                // As on the random path, the component goes on the root only after all saved
                // children have been rebuilt, and the loaded profile is stored again as the one to
                // save.
                root.AddComponent(animteacom);
                animteacom.AddProfileToSave(profileToLoadFrom.pieceEntryForProfileSave);

                pixelcharacterasSelvanexPiece = root;
                if (MountPoints != null)
                {
                    animteacom.AddAnimationController(ref pixelcharacterasSelvanexPiece);
                }
            return animteacom;
        }

        /// <summary>
        /// Rebuilds children in the order they appear in ChildPieces, recursing into each saved
        /// node before adding the finished child to its parent.
        /// </summary>
        private void LoadPiecesToThisPiece_Recurssive(PixonaPiece pixonapiece, System.Random Rnd, Component_PixelCharacter pixelcharacter_component, PieceEntryForProfileSave pieceentryprofile, List<Texture2D> texturesByIndex, float MainScale, 
            int GameSpecificFlagCount, bool WillWorldOffsetDraw, ref List<string> CharacterSets, SocketDataSetMultiHolder Sockets = null, SocketDataSetMultiHolder MountinPoints = null, List<List_SocketDataSet> extrasocketdata = null,
            float DefaultFramRate = 1f/12f)
        {
            //All the child components of this piece to assemble again
            for (int q = 0; q < pieceentryprofile.ChildPieces.Count; q++)
            {
                    PC_PieceEntry PieceEntry = piecedata.GetPieceEntryByNameAndBone(pieceentryprofile.ChildPieces[q].BoneName, pieceentryprofile.ChildPieces[q].PieceName);

                    PixonaPiece childpiece = PC_PieceEntry.ConstructThisPiece(pixelcharacter_component, Rnd, PieceEntry, texturesByIndex, MainScale, GameSpecificFlagCount, WillWorldOffsetDraw, ref CharacterSets, Sockets, MountinPoints,
                        false, pixonapiece, extrasocketdata, DefaultFramRate);
                    LoadPiecesToThisPiece_Recurssive(childpiece, Rnd, pixelcharacter_component, pieceentryprofile.ChildPieces[q], texturesByIndex, MainScale, GameSpecificFlagCount, WillWorldOffsetDraw, ref CharacterSets, Sockets, MountinPoints, extrasocketdata, DefaultFramRate);
                    pixonapiece.AddChildPixonaPiece(childpiece);
            }
        }


    }
}
