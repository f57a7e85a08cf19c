/*
 * Holds and plays one piece's offset track. The constructor parses a keyframe string into chunks.
 * After StartAnimation, each UpdateAnimation call interpolates CurrentOffset from the previous
 * keyframe's offset toward the current one, shaped by that chunk's curve.
 * GeneratePieceDataForStatisFrame writes the start or current state back out as a single chunk in
 * the same text format.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace TorlaVo.Components.Animation.PieceBased
{
    // SINGLE OFFSET
    class AnimationEntryDataObject
    {
        public string PieceName;
        Vector2 CurrentAnimationPosition;
        /// <summary>
        /// Index of the keyframe being approached; it reaches animationdatapairs.Count once the
        /// track is done.
        /// </summary>
        int Step;
        public Vector2 CurrentOffset;
        List<AnimationDataChunkThing> animationdatapairs;
        bool AnimationIsDone;
        /// <summary>
        /// Time, in 0-100 progress, at which the current step began; it is the previous keyframe's
        /// EndTimeStep, or 0.
        /// </summary>
        float ThisStepStartPoint;
        Vector2 OffsetAtStartOfThiseStep;
        /// <summary>
        /// Parses chunks of the form "time,x,y,curve/" and ignores spaces. For example,
        /// "0,0,0,I/50,-4.5,2,B/" gives a chunk at time 0 with offset (0,0) and curve I, and one at
        /// time 50 with offset (-4.5,2) and curve B. Text after the last '/' is dropped. X and Y
        /// are parsed with the invariant culture, so the decimal separator is '.'.
        /// </summary>
        public AnimationEntryDataObject(string _PieceName, string PositionData)
        {
            PieceName = _PieceName;
            animationdatapairs = new List<AnimationDataChunkThing>();
            AnimationDataChunkThing thePair = new AnimationDataChunkThing();
            string theString = "";
            int ParseStep = 0;
            bool IsNegetive = false;
            for (int i = 0; i < PositionData.Length; i++)
            {
                if (PositionData[i] != ' ')
                {
                    // A '-' anywhere in a field negates that field's value. In the time field it
                    // is discarded, because the flag is cleared after the time is parsed without
                    // being applied.
                    if (PositionData[i] == '-')
                    {
                        IsNegetive = true;
                        continue;
                    }
                    if (PositionData[i] == ',')
                    {
                        if (ParseStep == 0)
                        {
                            thePair.EndTimeStep = Convert.ToInt32(theString);
                            ParseStep++;
                            theString = "";
                            IsNegetive = false;
                        }
                        else if (ParseStep == 1)
                        {
                            thePair.EndLocation.X = (float)Convert.ToDouble(theString, CultureInfo.InvariantCulture);
                            if (IsNegetive)
                            {
                                thePair.EndLocation.X *= -1;
                            }
                            ParseStep++;
                            theString = "";
                            IsNegetive = false;
                        }
                        else if (ParseStep == 2)
                        {
                            thePair.EndLocation.Y = (float)Convert.ToDouble(theString, CultureInfo.InvariantCulture);
                            if (IsNegetive)
                            {
                                thePair.EndLocation.Y *= -1;
                            }
                            ParseStep++;
                            theString = "";
                            IsNegetive = false;
                        }
                        continue;
                    }
                    if (PositionData[i] == '/')
                    {
                        // The '/' ends the fourth field, so the text gathered since the third
                        // comma becomes the curve code.
                        thePair.Curve = AnimationDataChunkThing.GetStringToCurve(theString);
                        animationdatapairs.Add(thePair);
                        thePair = new AnimationDataChunkThing();
                        ParseStep = 0;
                        theString = "";
                        IsNegetive = false;
                        continue;
                    }

                    theString += PositionData[i].ToString();
                }
            }

            // Reading the last chunk needs at least one '/'-terminated chunk; with none, the index
            // is -1 and this throws.
            int LastTimeStepForThisEntry = animationdatapairs[animationdatapairs.Count - 1].EndTimeStep;
        }

        /// <summary>
        /// Returns an empty string when the track has no chunks. OverrideTime replaces the default
        /// time of "0", and an override curve replaces the chunk's own curve code.
        /// </summary>
        public string GeneratePieceDataForStatisFrame(bool GetStart_RatherThanCurrentTime, CurveType OverrideWIthThisCurve = CurveType.None, int OverrideTime = -1)
        {
            string FinalString = "";
            if (animationdatapairs.Count != 0)
            {
                if (GetStart_RatherThanCurrentTime)
                {
                    // Playback starts from a zero offset. If the first keyframe is at time 0 or is
                    // instant, its target is what shows at the start; otherwise the start is
                    // written as 0,0 with curve B.
                    if (animationdatapairs[0].EndTimeStep == 0 || animationdatapairs[0].Curve == CurveType.I_InstantlyChangePosition)
                    {
                        string theString2 = AnimationDataChunkThing.GetCurveToString(animationdatapairs[0].Curve);
                        if (OverrideWIthThisCurve != CurveType.None)
                        {
                            theString2 = AnimationDataChunkThing.GetCurveToString(OverrideWIthThisCurve);
                        }
                        string TimeString = "0";
                        if (OverrideTime != -1)
                        {
                            TimeString = OverrideTime + "";
                        }
                        FinalString = TimeString + "," + animationdatapairs[0].EndLocation.X.ToString(CultureInfo.InvariantCulture) + "," + animationdatapairs[0].EndLocation.Y.ToString(CultureInfo.InvariantCulture) + "," + theString2 + "/";

                    }
                    else
                    {
                        string TimeString = "0";
                        if (OverrideTime != -1)
                        {
                            TimeString = OverrideTime + "";
                        }
                        FinalString = TimeString + ",0,0,B/";
                    }
                }
                else
                {
                    string TimeString = "0";
                    if (OverrideTime != -1)
                    {
                        TimeString = OverrideTime + "";
                    }
                    string theString2 = AnimationDataChunkThing.GetCurveToString(animationdatapairs[0].Curve);
                    // After the track finishes, Step equals Count, so the last chunk's curve is
                    // reported instead.
                    if (Step < animationdatapairs.Count && Step > -1)
                    {
                        theString2 = AnimationDataChunkThing.GetCurveToString(animationdatapairs[Step].Curve);
                    }
                    else
                    {
                        if (Step >= animationdatapairs.Count)
                        {
                            theString2 = AnimationDataChunkThing.GetCurveToString(animationdatapairs[animationdatapairs.Count - 1].Curve);
                        }
                    }
                    if (OverrideWIthThisCurve != CurveType.None)
                    {
                        theString2 = AnimationDataChunkThing.GetCurveToString(OverrideWIthThisCurve);
                    }

                    FinalString = TimeString + "," + CurrentOffset.X.ToString(CultureInfo.InvariantCulture) + "," + CurrentOffset.Y.ToString(CultureInfo.InvariantCulture) + "," + theString2 + "/";
                }
            }
            return FinalString;
        }

        /// <summary>
        /// Every run starts from a zero offset, so the first segment interpolates from (0,0) toward
        /// the first keyframe.
        /// </summary>
        public void StartAnimation()
        {
            Step = 0;
            CurrentOffset = Vector2.Zero;
            AnimationIsDone = false;
            ThisStepStartPoint = 0f;
            OffsetAtStartOfThiseStep = Vector2.Zero;
        }

        public void UpdateAnimation(float PercentThroughAnimation, bool ForceToEnd = false)
        {
            if (AnimationIsDone == false)
            {
                // At most one keyframe is passed per call. If progress jumps past several
                // keyframes, the track snaps to one keyframe per call, and the hold below keeps
                // the offset at the step's start in the meantime.
                if (PercentThroughAnimation >= animationdatapairs[Step].EndTimeStep || ForceToEnd)
                {
                    // ForceToEnd jumps straight to the final keyframe, so the track ends on its
                    // last offset whatever the current progress is.
                    if (ForceToEnd)
                    {
                        Step = animationdatapairs.Count - 1;
                    }
                    CurrentOffset = animationdatapairs[Step].EndLocation;
                    OffsetAtStartOfThiseStep = CurrentOffset;
                    ThisStepStartPoint = animationdatapairs[Step].EndTimeStep;
                    if (Step < animationdatapairs.Count)
                    {
                        Step++;
                        if (Step >= animationdatapairs.Count)
                        {
                            AnimationIsDone = true;
                        }
                    }

                }
                if (AnimationIsDone == false)
                {
                    if (animationdatapairs[Step].Curve == CurveType.I_InstantlyChangePosition)
                    {
                        CurrentOffset = animationdatapairs[Step].EndLocation;
                        return;
                    }
                    if (animationdatapairs[Step].Curve == CurveType.E_InstantAtEnd)
                    {
                        CurrentOffset = OffsetAtStartOfThiseStep;
                        return;
                    }
                    // Gives the fraction of the current step completed. With a start of 20, an end
                    // of 60 and progress 50, it is (50-20)/40 = 0.75; a constant step from (0,0)
                    // to (8,4) then yields (6,3).
                    float PercentAdded = PercentThroughAnimation - ThisStepStartPoint;
                    PercentAdded /= (animationdatapairs[Step].EndTimeStep - ThisStepStartPoint);
                    // A fraction above 1 means progress has already passed this step's end while
                    // the track is still catching up, so the step's start offset is held.
                    if (PercentAdded > 1f)
                    {
                        PercentAdded = 0f;
                    }

                    // C leaves the fraction linear; S, O and B reshape it through SinCurves before
                    // the blend.
                    if (animationdatapairs[Step].Curve != CurveType.C_Constant)
                    {
                        if (animationdatapairs[Step].Curve == CurveType.S_Smooth_In)
                        {
                            PercentAdded = SinCurves.GetEaseinCurveValue(PercentAdded);
                        }
                        else if (animationdatapairs[Step].Curve == CurveType.O_Smooth_Out)
                        {
                            PercentAdded = SinCurves.GetEaseOutCurveValue(PercentAdded);
                        }
                        else if (animationdatapairs[Step].Curve == CurveType.B_BothEaseInAndOut)
                        {
                            PercentAdded = SinCurves.GetEaseinAndOutCurveValue(PercentAdded);
                        }
                    }

                    CurrentOffset = OffsetAtStartOfThiseStep + (animationdatapairs[Step].EndLocation - OffsetAtStartOfThiseStep) * PercentAdded;
                }
            }
        }
    }
}
