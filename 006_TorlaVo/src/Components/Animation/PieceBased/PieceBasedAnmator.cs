/*
 * Plays named piece animations on a PixonaPiece: one main animation, any number of secondary
 * animations layered on top, and short blend animations that carry the current pose into a target
 * animation. Animations are registered one piece row at a time through AddToAnimations and are
 * then addressed by their position in the list. Each UpdateCurrentAnimation call advances the main
 * animation, then the blends, then the secondaries, and gathers the names of fired events into
 * EventsFiredThisFrame. A finished blend hands over to its target, either starting it as the main
 * animation or adding it as a secondary, according to the flag queued beside it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using TorlaVo.Components.Animation.PieceBased.Sub;
using SEngine;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace TorlaVo.Components.Animation.PieceBased
{
    public class PieceBasedAnmator
    {

        /// <summary>
        /// Name given to every generated blend entry; AddToAnimations rejects it, so no registered
        /// animation can share a name with a blend.
        /// </summary>
        static string BlendAnimationName = "TEMP_BLEND";

        /// <summary>
        /// Registered animations. An animation's ID is its position in this list, and nothing here
        /// removes entries, so an ID stays valid once it has been handed out.
        /// </summary>
        List<AnimationEntry> animations;
        /// <summary>
        /// Blends in progress. Index i here pairs with index i in the next-animation list, and the
        /// two lists are always added to and removed from together.
        /// </summary>
        List<AnimationEntry> Blendanimations;
        /// <summary>
        /// For each pending blend, X is the index of the target animation and Y is 1 when the
        /// target should join the secondaries or 0 when it becomes the main animation.
        /// </summary>
        List<Vector2Int> NextAnimationsFromBlends_XisAnimation_YIsSeoncdaryFlag;
        /// <summary>
        /// -1 means no main animation is playing, for example while a blend to a main animation
        /// runs.
        /// </summary>
        int CurrentAnimation;
        int NextAnimation;
        /// <summary>
        /// Event names gathered during the most recent UpdateCurrentAnimation call; read it after
        /// that call and before the next one.
        /// </summary>
        public List<string> EventsFiredThisFrame;

        /// <summary>
        /// Holds indexes into animations. The same index can appear more than once, because adding
        /// does not check for an existing entry.
        /// </summary>
        List<int> SecondaryAnimations; // THese are played on top of any current animations.
  

        public PieceBasedAnmator()
        {
            animations = new List<AnimationEntry>();
            CurrentAnimation = -1;
            SecondaryAnimations = new List<int>();
            NextAnimationsFromBlends_XisAnimation_YIsSeoncdaryFlag = new List<Vector2Int>();
            Blendanimations = new List<AnimationEntry>();
            EventsFiredThisFrame = new List<string>();
        }

        /// <summary>
        /// Returns the completion flag of the first animation with this name, and returns true for
        /// a name that was never registered.
        /// </summary>
        public bool IsThisAnimationFinished(string AnimationName)
        {
            for (int i = 0; i < animations.Count; i++)
            {
                if (animations[i].AnimationName == AnimationName)
                {
                    return animations[i].AnimationComplete;
                }
            }
            return true;
        }

        /// <summary>
        /// Called once per piece row of an animation. The first row with a new name creates the
        /// entry with its Speed and Loops. Later rows with the same name only add that piece's
        /// position, movement and event data, so their Speed and Loops are ignored. A movement or
        /// event value of "N" means none, and an empty event string is also skipped.
        /// </summary>
        public void AddToAnimations(string AnimationName, string PieceName, float Speed, string PositionData, bool Loops, string MovementData, string EventData)
        {
            if (AnimationName == BlendAnimationName)  { throw (new Exception("THIS NAME " + BlendAnimationName + " IS RESERVED PLEASE DO NOT USE IT!"));}
            bool FoundAnimation = false;
            for(int i = 0; i < animations.Count; i++)
            {
                if (animations[i].AnimationName == AnimationName)
                {
                    animations[i].AddNewAnimationData(PieceName, PositionData);
                    if (MovementData != "N")
                    {
                        animations[i].AddMOvementData(PieceName, MovementData);
                    }
                    if (EventData != "N" && EventData.Length > 0)
                    {
                        animations[i].AddEventData(PieceName, EventData);
                    }
                    FoundAnimation = true;
                }
            }
            if (FoundAnimation == false)
            {
                AnimationEntry t = new AnimationEntry(AnimationName, Speed, Loops);
                t.AddNewAnimationData(PieceName, PositionData);
                if (MovementData != "N")
                {
                    t.AddMOvementData(PieceName, MovementData);
                }
                if (EventData != "N" && EventData.Length > 0)
                {
                    t.AddEventData(PieceName, EventData);
                }
                animations.Add(t);
            }
        } // THIS FUNCTION JUST ADDS AN ANIMATION TO THE LIST. 

        /// <summary>
        /// Queues the animation's index as a secondary and restarts it from the beginning. The name
        /// must already be registered.
        /// </summary>
        public void AddSecondaryAnimation(string SecondaryAnimationName)
        {
            int Index = GetAnimationIndexFromAnimationName(SecondaryAnimationName);
            SecondaryAnimations.Add(Index);
            animations[Index].StartAnimation();
        }

        public void AddSecondaryAnimationFromID(int ID)
        {
            SecondaryAnimations.Add(ID);
            animations[ID].StartAnimation();
        }

        /// <summary>
        /// Removes every occurrence of the animation's index, walking backwards so RemoveAt does
        /// not shift entries that have not been visited yet. The animation just stops being updated
        /// as a secondary.
        /// </summary>
        public void RemoveSecondaryAnimation(string SecondaryAnimationName)
        {
            int Index = GetAnimationIndexFromAnimationName(SecondaryAnimationName);
            for (int i = SecondaryAnimations.Count - 1; i > -1 ; i--)
            {
                if (SecondaryAnimations[i] == Index)
                {
                    SecondaryAnimations.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Linear search on the exact name; returns the index of the first match, or -1.
        /// </summary>
        private int GetAnimationIndexFromAnimationName(string AnimationName)
        {
            for (int i = 0; i < animations.Count; i++)
            {
                if (animations[i].AnimationName == AnimationName)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Replaces the main animation and restarts it; the previous main animation is simply no
        /// longer updated. The name must be registered.
        /// </summary>
        public void StartAnimation(string AnimationName)
        {
            CurrentAnimation = GetAnimationIndexFromAnimationName(AnimationName);
            animations[CurrentAnimation].StartAnimation();
        }

        /// <summary>
        /// Same as StartAnimation but takes an index; UpdateBlendAnimations calls it when a blend
        /// to a main animation finishes.
        /// </summary>
        public void StartAnimationFromID(int ID)
        {
            CurrentAnimation = ID;
            animations[CurrentAnimation].StartAnimation();
        }

        /// <summary>
        /// Builds a one-off, non-looping animation that takes each piece from the current main pose
        /// to the target's pose, and queues the target to start when that blend completes.
        /// </summary>
        public void BlendAnimation(string NextAnimationName, float BlendTime, bool NewAnimationShouldBeAScondaryAnimation = false)
        {
            int NewAnimationID = GetAnimationIndexFromAnimationName(NextAnimationName);
            List<Anim_NameAndDatePiar> CurrentPositions = new List<Anim_NameAndDatePiar>();
            // With no main animation playing, the start-pose list stays empty and the blend
            // carries only the target's data.
            if (CurrentAnimation != -1) CurrentPositions = animations[CurrentAnimation].GetPositionsFromThisAnimation(0, false, CurveType.I_InstantlyChangePosition);
            List<Anim_NameAndDatePiar> NewPositions = animations[NewAnimationID].GetPositionsFromThisAnimation(100, true, CurveType.B_BothEaseInAndOut);
            // Speed is the blend time times 100, truncated to an int: 0.25 gives 25, and 0.257
            // also gives 25.
            AnimationEntry AnimationToBlend = new AnimationEntry(BlendAnimationName, (int)(BlendTime * 100.0f), false);

            // Merges by piece name. A piece found in both lists gets the target data appended to
            // its current data, and that target entry is removed so it is not added a second time.
            // The inner loop runs backwards because of RemoveAt.
            for (int i = 0; i < CurrentPositions.Count; i++)
            {
                for (int j = NewPositions.Count - 1; j > -1; j--)
                {
                    if (NewPositions[j].PieceName == CurrentPositions[i].PieceName) 
                    { 
                        CurrentPositions[i].AnimationData += NewPositions[j].AnimationData;
                        NewPositions.RemoveAt(j); 
                    }
                }
            }


            for (int i = 0; i < CurrentPositions.Count; i++)
            {
                AnimationToBlend.AddNewAnimationData(CurrentPositions[i].PieceName, CurrentPositions[i].AnimationData);
            }
            // Pieces that appear only in the target animation carry only their target data.
            for (int i = 0; i < NewPositions.Count; i++)
            {
                AnimationToBlend.AddNewAnimationData(NewPositions[i].PieceName, NewPositions[i].AnimationData);
            }
            // A blend to a main animation stops the current main animation for the blend's
            // duration. The blend completion starts the target later.
            if (NewAnimationShouldBeAScondaryAnimation == false) CurrentAnimation = -1;
            int SecondaryCheck = 0;
            if (NewAnimationShouldBeAScondaryAnimation == true) SecondaryCheck = 1;
            NextAnimationsFromBlends_XisAnimation_YIsSeoncdaryFlag.Add(new Vector2Int(NewAnimationID, SecondaryCheck));
            Blendanimations.Add(AnimationToBlend);
            AnimationToBlend.StartAnimation();

        }

        /// <summary>
        /// Order matters. The main animation updates first, then the blends, which may start a new
        /// main animation or add a secondary, then the secondaries. A secondary added by a
        /// finishing blend is therefore updated in the same frame, while a main animation started
        /// by a blend waits until the next call.
        /// </summary>
        public void UpdateCurrentAnimation(float DeltaTime, PixonaPiece Parentpiece)
        {
            // A new list is created instead of clearing the old one, so a list a caller took from
            // the previous frame keeps its contents.
            if (EventsFiredThisFrame.Count > 0)
            {
                EventsFiredThisFrame = new List<string>();
            }
            if (CurrentAnimation > -1) animations[CurrentAnimation].UpdatePieceAnimations(DeltaTime, Parentpiece, ref EventsFiredThisFrame);
            UpdateBlendAnimations(DeltaTime, Parentpiece);
            if (SecondaryAnimations.Count > 0)
            {
                // Walks backwards so completed secondaries can be removed inside the loop.
                for (int i = SecondaryAnimations.Count - 1; i > -1; i--)
                {
                    animations[SecondaryAnimations[i]].UpdatePieceAnimations(DeltaTime, Parentpiece, ref EventsFiredThisFrame);
                    if (animations[SecondaryAnimations[i]].AnimationComplete == true)
                    {
                        SecondaryAnimations.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Each finished blend is replaced by its target and dropped from both parallel lists at
        /// the same index. Walking backwards keeps the indexes of the remaining blends valid.
        /// </summary>
        void UpdateBlendAnimations(float DeltaTime, PixonaPiece Parentpiece)
        {
            if (Blendanimations.Count > 0)
            {
                for (int i = Blendanimations.Count-1; i > -1; i--)
                {
                    Blendanimations[i].UpdatePieceAnimations(DeltaTime, Parentpiece, ref EventsFiredThisFrame);
                    if (Blendanimations[i].AnimationComplete == true)
                    {
                        if (NextAnimationsFromBlends_XisAnimation_YIsSeoncdaryFlag[i].Y == 0)
                        {
                            StartAnimationFromID(NextAnimationsFromBlends_XisAnimation_YIsSeoncdaryFlag[i].X);
                        }
                        else
                        {
                            AddSecondaryAnimationFromID(NextAnimationsFromBlends_XisAnimation_YIsSeoncdaryFlag[i].X);
                        }
                        Blendanimations.RemoveAt(i);
                        NextAnimationsFromBlends_XisAnimation_YIsSeoncdaryFlag.RemoveAt(i);
                    }
                }
            }        
            
        }
        

    }
}
