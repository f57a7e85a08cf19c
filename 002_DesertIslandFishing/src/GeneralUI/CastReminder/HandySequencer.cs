/*
 * Runs the looping swipe-to-cast hint. HandySequencer is a small state machine: it fades a Hand
 * in, eases VerticalOffset.Y along a curve until its timer reaches 1, shows the cast message until
 * the timer passes 0.6, then starts again. The caller passes the same Hand and SwipeTextMessage
 * into each update, and the sequencer drives their fades and text. LineRendere owns six
 * DotRenderer instances that light up as a progress value passes each one.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;


namespace DesertIslandFishing.GeneralUI.CastReminder
{
    class HandySequencer
    {
        /// <summary>
        /// Public so callers can read or set the state. SequencePos.Inactive has no branch in
        /// UpdateSequencePos, so the sequence stays idle until Reset.
        /// </summary>
        public SequencePos sequencepos;
        float Timer;

        public Vector2 VerticalOffset;

        public HandySequencer()
        {
            sequencepos = SequencePos.WaitingToStart;
        }

        public void Reset(Hand hand)
        {
            // Reset and Disable differ only in the target alpha (1 or 0) and the state they leave
            // behind.
            hand.SetAlpha(true, 0.3f, 0f, 1f);
            sequencepos = SequencePos.WaitingToStart;
        }

        public void Disable(Hand hand)
        {
            hand.SetAlpha(true, 0.3f, 0f, 0f);
            sequencepos = SequencePos.Inactive;
        }

        public void UpdateSequencePos(float DeltaTime, Hand hand, SwipeTextMessage swipetextmessage)
        {
            // The state checks are separate ifs, not else-ifs, so a state entered in one block
            // runs its next block in the same frame; Dragging's timer starts counting on the frame
            // the hand becomes opaque.
            if (sequencepos == SequencePos.WaitingToStart)
            {
                // The message is hidden every frame while waiting.
                swipetextmessage.CheckNoMessage();
                // The fade-in is started once; later frames see the target is already 1 and wait
                // for the live alpha to reach exactly 1.
                if (hand.fTargetAlpha != 1f)
                {
                    hand.SetAlpha(false, 0.3f, 0f, 1f);
                }
                else
                {
                    if (hand.fAlpha == 1f)
                    {
                        Timer = 0f;
                        sequencepos = SequencePos.Dragging;
                        swipetextmessage.SwitchMessageToSwipe();
                    }
                }
                VerticalOffset.Y = 0f;
            }

            if (sequencepos == SequencePos.Dragging)
            {
                Timer += DeltaTime;
                float _TargetTime = 1f;
                // The timer over a target of 1 gives the eased progress; on the last frame the
                // ratio can slightly exceed 1, e.g. 0.98 plus a 0.03 step gives 1.01.
                VerticalOffset.Y = SinCurves.GetCustomCurve(Timer / _TargetTime, SinCurveType.EaseInOutQuad);
                if (Timer >= _TargetTime)
                {
                    sequencepos = SequencePos.CastMessage;
                    swipetextmessage.SwitchMessageToCast();
                    hand.SetAlpha(false, 0.1f, 1f, 0f);
                    // Timer is cleared before the CastMessage block below adds this frame's
                    // DeltaTime to it.
                    Timer = 0f;
                }
            }

            if (sequencepos == SequencePos.CastMessage)
            {
                Timer += DeltaTime;
                if (Timer > 0.6f)
                {
                    sequencepos = SequencePos.WaitingToStart;
                }
            }
        }

        public void DrawSequencePos()
        {
        }
    }

    class Hand : GameObject
    {
        public Hand()
        {
            // A 15x25 region of the sprite sheet with its origin near the top-left, so Offset
            // places the top of the sprite.
            DrawRect = new Rectangle(0, 16, 15, 25);
            DrawOrigin = new Vector2(5, 0);
            SetAlpha(0f);
        }

        public void UpdateHand(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public void DrawHand(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(3f);
        }
    }

    class SwipeTextMessage : GameObject
    {
        string TextToWrite;
        bool IsDrag;
        GameObject BGBox;
        public float ExtraAMult;
        Vector2 BGBoxScale;

        public SwipeTextMessage()
        {
            // Starts as a single space until SetUp or a switch method loads localized text; SetUp
            // leaves the text in its own case while the switch methods uppercase it.
            TextToWrite = " ";
            BGBox = new GameObject();
            BGBox.DrawRect = Game1.WHitePixelRect;
            BGBox.SetAllColours(0.2f, 0.8f, 0.2f);
            BGBox.SetDrawOriginToCentre();
        }

        public void SetUp()
        {
            TextToWrite = SEngine.Localization.Localization.GetText(1622);
        }

        public void SwitchMessageToCast()
        {
            IsDrag = false;
            TextToWrite = SEngine.Localization.Localization.GetText(1623).ToUpper();
            SetAlpha(false, 1f, 1f, 0f);
        }


        public void CheckNoMessage()
        {

            SetAlpha(0f);
        }

        public void SwitchMessageToSwipe()
        {
            IsDrag = true;
            TextToWrite = SEngine.Localization.Localization.GetText(1622).ToUpper();
            SetAlpha(false, 0.5f, 1f, 0f);
            // Restarting the multiplier makes the box and text fade up again on each new swipe
            // phase.
            ExtraAMult = 0f;
        }

        public void UpdateSwipeTextMessage(float DeltaTime, float PercentThrough)
        {
            if (bActive)
            {
                if (ExtraAMult < 1f)
                {
                    // Rises by DeltaTime times 5 and is clamped, e.g. four steps of 0.05 reach
                    // exactly 1.0.
                    ExtraAMult += DeltaTime * 5f;
                    if (ExtraAMult > 1f)
                    {
                        ExtraAMult = 1f;
                    }
                }
                // && binds tighter than ||, so in drag mode the colour fade is held until progress
                // passes 0.5, and in cast mode it always runs.
                if ((IsDrag) && (PercentThrough > 0.5f) || (!IsDrag))
                {
                    UpdateColours(DeltaTime);
                }
            }
        }


        public void DrawSwipeTextMessage(Vector2 OffsetForDrag, Vector2 FullOffset)
        {
            if (bActive)
            {
                if (IsDrag)
                {
                    // In drag mode the drag offset replaces the full offset, so the text moves
                    // with the drag.
                    FullOffset = OffsetForDrag;
                }
                // The background takes 60 percent of the text's alpha, scaled by the same fade-up
                // multiplier.
                BGBox.fAlpha = fAlpha * 0.6f * ExtraAMult;
                BGBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, vLocation + FullOffset, BGBoxScale);
                TextFunctions.DrawJustifiedText(TextToWrite, scale, vLocation + FullOffset, GetColour(), fAlpha * ExtraAMult, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
            }
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(4f);
            vLocation = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(100f, 0f), true, false, true);
            // Y is reset to 0 before the shift below, so repeated rotations don't add up.
            BGBox.vLocation.Y = 0f;
            BGBoxScale = new Vector2(100f, 40f);
            if (Orientation.IsLandscape)
            {
                BGBox.vLocation.Y -= 4f * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                BGBox.vLocation.Y -= 4f;
                BGBoxScale = new Vector2(120f * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, 40f);
            }
        }
    }

    class LineRendere
    {

        List<DotRenderer> Dots;
        public bool Active;

        /// <summary>
        /// The dot count is fixed at six, and every loop in this class uses the same literal.
        /// </summary>
        public LineRendere()
        {
            Dots = new List<DotRenderer>();
            for (int i = 0; i < 6; i++)
            {
                Dots.Add(new DotRenderer(i));
            }
        }

        public void Activate()
        {
            // Only the first call fades the dots in; nothing here clears Active again.
            if (!Active)
            {
                Active = true;
                for (int i = 0; i < 6; i++)
                {
                    Dots[i].SetAlpha(false, 0.2f, 0f, 1f);
                }
            }
        }

        public void UpdateLineRendere(float DeltaTime, float PercentThroughLine)
        {
            // Dots are updated even while inactive, so their lit state follows progress before
            // they are drawn.
            for (int i = 0; i < 6; i++)
            {
                Dots[i].UpdateDotRenderer(DeltaTime, PercentThroughLine);
            }
        }

        public void DrawLineRendere(Vector2 BaseOfLine, Vector2 HeightOfLine)
        {
            if (Active)
            {
                for (int i = 0; i < 6; i++)
                {
                    Dots[i].DrawDotRenderer(BaseOfLine, HeightOfLine);
                }
            }
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < 6; i++)
            {
                Dots[i].SetPositionsOnRotate();
            }
        }

    }
}
