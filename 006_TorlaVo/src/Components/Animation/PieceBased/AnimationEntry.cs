/*
 * Plays one named clip made of per-piece offset tracks, plus optional movement and event tracks.
 * UpdatePieceAnimations moves a progress value from 0 to 1, and each track receives that value
 * scaled to 0-100. The resulting offsets are applied to the parent piece's children whose
 * PieceName matches a track. The expected order is: construct, add track data, call
 * StartAnimation, then update once per frame.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System.Collections.Generic;

namespace TorlaVo.Components.Animation.PieceBased
{
    class AnimationEntry
    {
        public string AnimationName;
        List<AnimationEntryDataObject> animationdataentries;
        float SpeedMultiplier;
        /// <summary>
        /// Progress through the clip from 0 to 1; it is multiplied by 100 before it reaches any
        /// track.
        /// </summary>
        float CurrentPercentThroughAnimation;
        bool AnimationCompletedThisFrame;
        public bool AnimationComplete;
        bool Looping;

        /// <summary>
        /// The movement and event controllers are driven only after data has been added to them.
        /// </summary>
        bool UsingMovementData;
        bool UseingEventData;
        Sub.MovementController movementcontroller;
        Sub.EventController eventcontroller;
        public AnimationEntry(string _AnimationName, float _PlayBackSpeedMultiplier, bool _Loops)
        {
            // Inverts the argument so it acts like a duration: passing 200 stores 0.5, and
            // progress reaches 1 after 2 units of scaled DeltaTime.
            _PlayBackSpeedMultiplier = 100f / _PlayBackSpeedMultiplier;
            animationdataentries = new List<AnimationEntryDataObject>();
            AnimationName = _AnimationName;
            SpeedMultiplier = _PlayBackSpeedMultiplier;
            Looping = _Loops;
            movementcontroller = new Sub.MovementController();
            eventcontroller = new Sub.EventController();
        }

        public void AddNewAnimationData(string PieceName, string PositionData)
        {
            AnimationEntryDataObject thecontroller = new AnimationEntryDataObject(PieceName, PositionData);
            animationdataentries.Add(thecontroller);

        }

        public void AddMOvementData(string PieceName, string MovementAnimation)
        {
            UsingMovementData = true;
            movementcontroller.AddAnimation(PieceName, MovementAnimation);
        }

        public void AddEventData(string PieceName, string EventData)
        {
            UseingEventData = true;
            eventcontroller.AddEvent(PieceName, EventData);
        }

        public void StartAnimation()
        {
            AnimationComplete = false;
            AnimationCompletedThisFrame = false;
            CurrentPercentThroughAnimation = 0f;
            for (int i = 0; i < animationdataentries.Count; i++)
            {
                animationdataentries[i].StartAnimation();
            }
            if (UsingMovementData)
            {
                movementcontroller.StartAnimation();
            }
            if (UseingEventData)
            {
                eventcontroller.StartAnimation();
            }
        }

        // Summary:
        //     True for start, false for current position
        public List<Sub.Anim_NameAndDatePiar> GetPositionsFromThisAnimation(int TimeOverride, bool GetStart_RatherThanCurrentTime, CurveType OverridCurve)
        {
            // Produces one "time,x,y,curve/" string per offset track, in the format that
            // AnimationEntryDataObject's constructor parses, each paired with its piece name.
            List<Sub.Anim_NameAndDatePiar> FrameData = new List<Sub.Anim_NameAndDatePiar>();
            for (int i = 0; i < animationdataentries.Count; i++)
            {
                Sub.Anim_NameAndDatePiar pair = new Sub.Anim_NameAndDatePiar();
                pair.AnimationData = animationdataentries[i].GeneratePieceDataForStatisFrame(GetStart_RatherThanCurrentTime, OverridCurve, TimeOverride);
                pair.PieceName = animationdataentries[i].PieceName;
                FrameData.Add(pair);
            }
            return FrameData;
        }


        /// <summary>
        /// Each call advances progress, handles completion or wrap-around, applies the track
        /// offsets to the matching children, and then drives the movement and event tracks at the
        /// same percentage.
        /// </summary>
        public void UpdatePieceAnimations(float DeltaTime_MultipliedByMasterSpeed, PixonaPiece Parentpiece, ref List<string> EventsFiredThisFrame)
        {
            bool StartingNewLoop = false;
            CurrentPercentThroughAnimation += DeltaTime_MultipliedByMasterSpeed * SpeedMultiplier;
            if (CurrentPercentThroughAnimation >= 1f)
            {
                // Progress is held at 1. AnimationCompletedThisFrame is only cleared by
                // StartAnimation, so every later update forces the offset tracks to their final
                // keyframe.
                if (Looping == false)
                {
                    AnimationCompletedThisFrame = true;
                    AnimationComplete = true;
                    CurrentPercentThroughAnimation = 1f;
                }
                else
                {
                    // Keeps the overshoot, so 1.05 becomes 0.05; the clamp caps a jump of more
                    // than one loop at 1. The offset tracks restart before they are evaluated, so
                    // they read the new loop from step 0.
                    CurrentPercentThroughAnimation -= 1f;
                    CurrentPercentThroughAnimation = MathHelper.Clamp(CurrentPercentThroughAnimation, 0f, 1f);
                    for (int i = 0; i < animationdataentries.Count; i++)
                    {
                        animationdataentries[i].StartAnimation();
                    }
                    StartingNewLoop = true;
                }
            }

            for (int i = 0; i < animationdataentries.Count; i++)
            {
                animationdataentries[i].UpdateAnimation(CurrentPercentThroughAnimation * 100f, AnimationCompletedThisFrame);
                for (int x = 0; x < Parentpiece.pixonachildpieces.Count; x++)
                {
                    // Requires every child's first component to be PieceBasedAnimator_Data; any
                    // other type makes this cast throw.
                    PieceBasedAnimator_Data pieceanimator = (PieceBasedAnimator_Data)Parentpiece.pixonachildpieces[x].components[0];
                    if (pieceanimator.PieceName == animationdataentries[i].PieceName)
                    {
                        // Every child whose name matches receives the offset, scaled by that
                        // child's scale.
                        Parentpiece.pixonachildpieces[x].AddOffset_WillResetEachFrame(animationdataentries[i].CurrentOffset * Parentpiece.pixonachildpieces[x].GetScale(), false);
                    }
                }
            }
            if (UsingMovementData)
            {
                // Unlike the offset tracks, the movement and event controllers are updated with
                // the wrap flag first and restarted afterwards.
                movementcontroller.UpdateMovementController(CurrentPercentThroughAnimation * 100f, Parentpiece, StartingNewLoop);
                if (StartingNewLoop)
                {
                    movementcontroller.StartAnimation();
                }
            }
            if (UseingEventData)
            {
                eventcontroller.UpdateEventController(CurrentPercentThroughAnimation * 100f, Parentpiece, StartingNewLoop, ref EventsFiredThisFrame);
                if (StartingNewLoop)
                {
                    eventcontroller.StartAnimation();
                }
            }
        }
    }
}
