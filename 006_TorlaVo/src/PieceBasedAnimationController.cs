/*
 * Builds a layered, piece-based character from three CSV tables and drives its animation each
 * update. Initialize reads the piece table into child PixonaPieces, each given a
 * PieceBasedAnimator_Data component. It then reads the skeleton table into the HeirachySkeleton
 * and feeds every animation row to the PieceBasedAnmator. Finally it stops the parent piece
 * drawing itself, attaches this controller and the children to the parent, and builds the
 * hierarchy. UpdateComponent then advances the animator and commits its positions through the
 * skeleton, while the other public methods forward animation requests or look pieces up by name.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using TorlaVo.Components.Animation.PieceBased;
using TorlaVo.Components.Animation.PieceBased.Sub;

namespace TorlaVo
{
    public class PieceBasedAnimationController : Components.ComponentBase
    {
        /// <summary>
        /// Holds every animation row loaded in Initialize; the start, secondary, blend and
        /// finished-check methods all delegate to it.
        /// </summary>
        public PieceBasedAnmator animator;
        /// <summary>
        /// Parent and child links between pieces, stored by name from the skeleton table; used to
        /// commit animated positions and to find pieces by name.
        /// </summary>
        private HeirachySkeleton heirarchyskeleton;

        /// <summary>
        /// Must run before any other member, since it creates the animator and skeleton. In each
        /// CSV, row 0 is the header and columns are found by header text, so their order in the
        /// files does not matter.
        /// </summary>
        public void Initialize(SEngine.FileInOut.CSVFileReader csvreader_PieceData, SEngine.FileInOut.CSVFileReader csvreader_AnimationData, SEngine.FileInOut.CSVFileReader csvreader_SkeletonData, ref PixonaPiece parentpiece, List<Texture2D> textures, float BaseScale)
        {
            animator = new PieceBasedAnmator();
            heirarchyskeleton = new HeirachySkeleton();

            // first get column indexes we need data from
            int ColumnCurrentIndex = -1;
            // Each of these stays -1 unless a matching header is found in row 0.
            int Piecechildpiecename = -1;            
            int DepthIndex = -1;
            int OriginX10Index = -1;
            int TextureIndex = -1;
            int DefaultPositionX10Index = -1;
            for (int i = 0; i < csvreader_PieceData.GetColumnCount(); i++)
            {
                // PieceName is tested with its own if, outside the else-if chain below; since all
                // the header strings differ, a column still matches at most one name.
                if (csvreader_PieceData.GetCell(0, i) == "PieceName") //static fore all pieces
                    Piecechildpiecename = i;
                if (csvreader_PieceData.GetCell(0, i) == "DrawRect") //static fore all pieces
                    ColumnCurrentIndex = i;
                else if (csvreader_PieceData.GetCell(0, i) == "Depth")
                    DepthIndex = i;
                else if (csvreader_PieceData.GetCell(0, i) == "OriginX10")
                    OriginX10Index = i;
                else if (csvreader_PieceData.GetCell(0, i) == "Texture")
                    TextureIndex = i;
                else if (csvreader_PieceData.GetCell(0, i) == "DefaultPositionX10")
                    DefaultPositionX10Index = i;
            }
            //now create pieces
            List<PixonaPiece> piecesOUT = new List<PixonaPiece>();
            // Data rows start at 1. The Texture cell is an integer index into the textures list
            // passed in.
            for (int i = 1; i < csvreader_PieceData.GetRowCount(); i++)
            {
                //create the piece with texture based on csv
                int TextureIndexINT = Convert.ToInt32(csvreader_PieceData.GetCell(i, TextureIndex));
                PixonaPiece pieceL = new PixonaPiece(BaseScale, textures[TextureIndexINT], 0, true);
                pieceL.DrawRect = StringParser.GetStringToRectangle(csvreader_PieceData.GetCell(i, ColumnCurrentIndex));
                // Origin and default position are stored in tenths: a parsed (125, 40) becomes
                // (12.5, 4).
                pieceL.DrawOrigin = StringParser.GetStringToVector2RoundedNumbersOnly(csvreader_PieceData.GetCell(i, OriginX10Index)) * .1f;
                // Per-piece animation data travels as a component;
                // GetPositionInWorldSPaceOfTopLeftPointOfPiece later reads it back as
                // components[0] of each child.
                PieceBasedAnimator_Data commandL = new PieceBasedAnimator_Data();
                int DepthL = Convert.ToInt32(csvreader_PieceData.GetCell(i, DepthIndex));
                commandL.Depth = DepthL;
                commandL.PieceName = csvreader_PieceData.GetCell(i, Piecechildpiecename);
                commandL.DevaultPosition = StringParser.GetStringToVector2RoundedNumbersOnly(csvreader_PieceData.GetCell(i, DefaultPositionX10Index)) * .1f;
                pieceL.components.Add((Components.ComponentBase)commandL);
                piecesOUT.Add(pieceL);
            }

            //get indexes for skellton
            int Rootindex = -1;
            int skelletonindex = -1;
            // Same header lookup for the skeleton table: Root names the parent piece and Piece
            // names the child.
            for (int i = 0; i < csvreader_SkeletonData.GetColumnCount(); i++)
            {
                if (csvreader_SkeletonData.GetCell(0, i) == "Root")
                    Rootindex = i;
                if (csvreader_SkeletonData.GetCell(0, i) == "Piece")
                    skelletonindex = i;
            }
            // Skeleton entries hold names only; CreateHierarchy is called once all of them and the
            // child pieces are in place.
            for (int i = 1; i < csvreader_SkeletonData.GetRowCount(); i++)
            {
                PieceBasedSkelletonPiece newPieceL = new PieceBasedSkelletonPiece();
                newPieceL.PieceName = csvreader_SkeletonData.GetCell(i, skelletonindex);
                newPieceL.Root = csvreader_SkeletonData.GetCell(i, Rootindex);
                heirarchyskeleton.skeletonpieces.Add(newPieceL);
            }
            //now, for all pieces in this character try to get animation data from main csv
            int ColumnCurrentIndex3 = -1;
            // Column indexes for the animation table: 3 holds PieceName, 4 holds Speed and 2 holds
            // PositionData.
            int ColumnCurrentIndex4 = -1;
            int ColumnCurrentIndex2 = -1;
            int AnimationNameIndex = -1;
            int LoopsIndex = -1;
            int MovementDataIndex = -1;
            int EventDataIndex = -1;
            for (int i = 0; i < csvreader_AnimationData.GetColumnCount(); i++)
            {
                if (csvreader_AnimationData.GetCell(0, i) == "AnimationName") //static fore all pieces
                    AnimationNameIndex = i;
                else if (csvreader_AnimationData.GetCell(0, i) == "PieceName")
                    ColumnCurrentIndex3 = i;
                else if (csvreader_AnimationData.GetCell(0, i) == "Speed") //static fore all pieces
                    ColumnCurrentIndex4 = i;
                else if (csvreader_AnimationData.GetCell(0, i) == "PositionData") //static fore all pieces
                    ColumnCurrentIndex2 = i;
                else if (csvreader_AnimationData.GetCell(0, i) == "Loops") //static fore all pieces
                    LoopsIndex = i;
                else if (csvreader_AnimationData.GetCell(0, i) == "MovementData") //static fore all pieces
                    MovementDataIndex = i;
                else if (csvreader_AnimationData.GetCell(0, i) == "EventData")
                    EventDataIndex = i;
            }
            // Each row passes one animation name together with one piece name and that row's
            // speed, position, loop, movement and event data to the animator.
            for (int i = 1; i < csvreader_AnimationData.GetRowCount(); i++)
            {
                // Speed is converted as a whole number and then stored as a float.
                Single positionSpeed = Convert.ToInt32(csvreader_AnimationData.GetCell(i, ColumnCurrentIndex4));
                // Only "T" or "t" count as looping; any other text, including an empty cell, gives
                // false.
                bool isLoop = csvreader_AnimationData.GetCell(i, LoopsIndex) == "T" || csvreader_AnimationData.GetCell(i, LoopsIndex) == "t";
                animator.AddToAnimations(
                   csvreader_AnimationData.GetCell(i, AnimationNameIndex),
                   csvreader_AnimationData.GetCell(i, ColumnCurrentIndex3),
                   positionSpeed,
                   csvreader_AnimationData.GetCell(i, ColumnCurrentIndex2),
                   isLoop,
                   csvreader_AnimationData.GetCell(i, MovementDataIndex),
                   csvreader_AnimationData.GetCell(i, EventDataIndex));
            }

            // The parent is no longer drawn itself; it carries this controller as a component and
            // the created pieces as its children.
            parentpiece.SetSkipDraw(true);
            parentpiece.components.Add(this);
            // Children are appended in the piece table's row order.
            for (int i = 0; i < piecesOUT.Count; i++)
            {
                parentpiece.pixonachildpieces.Add(piecesOUT[i]);
            }
            // Called last, after the skeleton rows are loaded and the children are attached to the
            // parent.
            heirarchyskeleton.CreateHierarchy();
        }
        public bool IsThisAnimationFinished(string AnimationName)
        {
            return animator.IsThisAnimationFinished(AnimationName);
        }
        public void StartAnimation(String AnimationName)
        {
            animator.StartAnimation(AnimationName);
        }
        public void AddSecondaryAnimation(String AnimationName)
        {
            animator.AddSecondaryAnimation(AnimationName);
        }
        /// <summary>
        /// Always passes false as the animator's third blend argument.
        /// </summary>
        public void BlendAnimation(String NextAnimationName, float BlendTime)
        {
            animator.BlendAnimation(NextAnimationName, BlendTime, false);
        }
        /// <summary>
        /// Matches children by the PieceName on each child's first component. For a match, takes
        /// the parent location plus the child's per-frame local offset, subtracts the draw origin
        /// times scale (Y also times Sengine.ScreenRatioUpwardsMultiplier.Y), then adds the
        /// modifier times scale. Example: location (100, 50), offset (10, 0), origin (12.5, 4),
        /// scale 2, Y ratio 1, zero modifier gives (85, 42). With no match the result is
        /// Vector2.Zero; with several, the last one wins.
        /// </summary>
        public Vector2 GetPositionInWorldSPaceOfTopLeftPointOfPiece(String PieceNameToGet, PixonaPiece parentpiece, Vector2 ModifierToDrawOrigin)
        {
            Vector2 Pvl = Vector2.Zero;
            //get pixonapieces index based on name
            for (int i = 0; i < parentpiece.pixonachildpieces.Count; i++)
            {
                if (((PieceBasedAnimator_Data)parentpiece.pixonachildpieces[i].components[0]).PieceName == PieceNameToGet)
                {
                    Pvl = parentpiece.vLocation + parentpiece.pixonachildpieces[i].GetLocalOffset_ResetToZeroEveryFrame();
                    Pvl.X -= parentpiece.pixonachildpieces[i].DrawOrigin.X * parentpiece.pixonachildpieces[i].scale;
                    Pvl.Y -= parentpiece.pixonachildpieces[i].DrawOrigin.Y * parentpiece.pixonachildpieces[i].scale * Sengine.ScreenRatioUpwardsMultiplier.Y;
                    Pvl += ModifierToDrawOrigin * parentpiece.pixonachildpieces[i].scale;
                }
            }
            return Pvl;
        }
        /// <summary>
        /// Delegates to the skeleton, which searches the given parent.
        /// </summary>
        public PixonaPiece GetPieceByName(String PieceName, PixonaPiece parentpiece)
        {
            return heirarchyskeleton.GetPieceByName(parentpiece, PieceName);
        }

        /// <summary>
        /// Works only while SEngine.Sengine.NumberOfUpdates is at most 1; at higher counts the call
        /// does nothing. Within one call the animator updates first and the skeleton commits
        /// positions afterwards.
        /// </summary>
        public override void UpdateComponent(PixonaPiece piece, SEngine.Player.Player player, ref Vector2 ThisPiece_vLocation, float scaleMultiplier, float DeltaTime, Vector2 AdditionalOffset)
        {
            if (SEngine.Sengine.NumberOfUpdates <= 1)
            {
                animator.UpdateCurrentAnimation(DeltaTime, piece);
                heirarchyskeleton.CommitAnimationPositions(piece);
            }
        }
    }
}
