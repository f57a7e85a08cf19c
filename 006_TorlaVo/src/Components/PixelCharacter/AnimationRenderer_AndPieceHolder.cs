/*
 * Pairs one pixona piece with the pixel-character animator that drives it, so code holding only
 * this object can query and switch that piece's animations. Nearly every method forwards straight
 * to the animator with its arguments unchanged. Only SetNewAnimationState also passes the stored
 * piece, and it records the name it last set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System.Collections.Generic;

namespace TorlaVo.Components.PixelCharacter
{
    //this is to be used here, not outside.

    /// <summary>
    /// This class is used to store the pixonapiece reference for something, so it can be given to a component so it knows the reference location it is at in the pixona tree when doing stuff.
    /// </summary>
    internal class AnimationRenderer_AndPieceHolder
    {
        /// <summary>
        /// Only SetNewAnimationState hands this piece to the animator; the other forwarding methods
        /// never read it.
        /// </summary>
        public PixonaPiece Ref_PixonaPiece;
        public Component_PixelCharacterAnimator Ref_pixelcharacteranimator;

        /// <summary>
        /// Holds "NONE" from construction until a SetNewAnimationState succeeds, and again after
        /// any one fails, so it never keeps a name the animator refused.
        /// </summary>
        public string CurrentAnimationPlaying; 

        public AnimationRenderer_AndPieceHolder(PixonaPiece _PixonaPiece, Component_PixelCharacterAnimator _pixelcharacteranimator)
        {
            this.CurrentAnimationPlaying = "NONE";
            this.Ref_pixelcharacteranimator = _pixelcharacteranimator;
            this.Ref_PixonaPiece = _PixonaPiece;
        }


        public bool GetAnimationFinishedPlaying()
        {
            return Ref_pixelcharacteranimator.GetAnimationFinishedPlaying();
        }


        public bool GetContainsThisAnimationName(string AnimationName)
        {
            return Ref_pixelcharacteranimator.GetContainsThisAnimationName(AnimationName);
        }

        public int GetFirstFrameWithSocket(string AnimationName, string SpecialSocketSetName)
        {
            return Ref_pixelcharacteranimator.GetFirstFrameWithSocket(AnimationName, SpecialSocketSetName);
        }

        public void GetAllAvalableAnimationNames(ref List<string> AnimationNames)
        {
            Ref_pixelcharacteranimator.GetAllAvalableAnimationNames(ref AnimationNames);
        }

        public int GetMaxFrames(string _AnimationName)
        {
            return Ref_pixelcharacteranimator.GetTotaleFramesForCurrentAnimation(_AnimationName);
        }

        public int GetCurrentFrame(string _AnimationName)
        {
            return Ref_pixelcharacteranimator.GetCurrentFrameForThisAnimation(_AnimationName);
        }

        public int GetThisChildIndex()
        {
            return Ref_pixelcharacteranimator.GetThisChildIndex();
        }

        /// <summary>
        /// The animator's ForseSetParentIndex receives the animation name and new parent index
        /// unchanged.
        /// </summary>
        public void ForceSetParentIndexForAnimationsOfDifferentLengths(string AnimationName, int NewParent)
        {
            Ref_pixelcharacteranimator.ForseSetParentIndex(AnimationName, NewParent);
        }

        public void SetFrameRateForAllPieces(float OverrideFrameRate)
        {
            Ref_pixelcharacteranimator.SetFrameRateForAllPieces(OverrideFrameRate); 
        }

        /// <summary>
        /// MasterIndex, MostFrames and ParentHasLessFramesThanChild go by reference straight to the
        /// animator, which can write them back to the caller; this wrapper reads none of them.
        /// </summary>
        public bool SetNewAnimationState(string AnimationName, ref int MasterIndex, bool PlayOnlyOnce, ref int MostFrames, ref bool ParentHasLessFramesThanChild)
        {
            if (Ref_pixelcharacteranimator.SetNewAnimationState(AnimationName, Ref_PixonaPiece, ref MasterIndex,
                PlayOnlyOnce, ref MostFrames, ref ParentHasLessFramesThanChild))
            {
                this.CurrentAnimationPlaying = AnimationName;
                return true;
            }
            else
            {
                this.CurrentAnimationPlaying = "NONE";
                return false;
            }
        }
    }
}
