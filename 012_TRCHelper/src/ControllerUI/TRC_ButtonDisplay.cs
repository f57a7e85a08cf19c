/*
 * Shows one on-screen controller prompt, either a fixed button icon or a timed sequence of button
 * and joystick frames taken from ControllerButtonData and ControllerJoysticData. A display is
 * constructed with a base scale, then set up with SetAsStaticButton or SetUpAnimation. Those setup
 * calls create the GameObject that the colour, alpha, scale and draw methods work on.
 * UpdateTRC_ButtonDisplay steps through frames and sequence entries using each entry's FrameTime.
 * The draw methods render the current rectangle from a sprite sheet the caller passes in, but only
 * while IsActive is true.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TRC_Helper.ControllerUI
{
    public class TRC_ButtonDisplay
    {
        /// <summary>
        /// Stick animation for the current entry. It is set only when an entry is a stick and is
        /// read again on every frame step within that entry.
        /// </summary>
        ControllerAnimationInfo stickanimator;

        GameObject ThisObject;

        GameObject OverDrawObjectA;
        GameObject OverDrawObjectB;

        public Vector2 Position;

        /// <summary>
        /// Sequence being played, and the index of the entry shown now.
        /// </summary>
        List<ControllerAnim> animations;
        int ThisIndex;

        /// <summary>
        /// Stick entries are drawn at Scale, and button entries at BaseScale times the entry's
        /// ScaleMultiplier. Both fields start from the constructor argument, and SetScale changes
        /// neither of them.
        /// </summary>
        float Scale;

        /// <summary>
        /// Countdown to the next frame, reloaded from the current entry's FrameTime.
        /// AnimationFrames and ThisFrame count frames within that entry.
        /// </summary>
        float FrameTimeRemaining;
        int AnimationFrames;
        int ThisFrame;
        /// <summary>
        /// When true, the display turns itself inactive after the last entry of the sequence
        /// finishes once.
        /// </summary>
        bool PlayOnlyOnce;

        public bool IsActive;

        /// <summary>
        /// Set by SetAsStaticButton; while it is true the update never advances frames.
        /// </summary>
        bool IsStatic;

        float BaseScale;

        /// <summary>
        /// Tint applied to the whole object; it starts at Vector3.One.
        /// </summary>
        Vector3 OverrideColour;

        public TRC_ButtonDisplay(float _Scale)
        {
            IsActive = true;
            BaseScale = _Scale;

            Scale = _Scale;
            OverrideColour = Vector3.One;

        }

        /// <summary>
        /// Uses ThisObject, so this must be called after one of the setup methods.
        /// </summary>
        public void SetAllColours(Vector3 _OverrideColour)
        {
            OverrideColour = _OverrideColour;
            ThisObject.SetAllColours(OverrideColour);
        }

        /// <summary>
        /// Creates a fresh GameObject on every call, replacing any object left by an earlier
        /// animation. The second argument to GetControllerIcon, which DoAnim fills from IsPressed,
        /// is fixed to true here. Switch buttons are then recoloured by CheckSwitch.
        /// </summary>
        public void SetAsStaticButton (SEngine.ControllerType controllertype, ButtonStyle buttonstyle, SEngine.ControllerButton controllerbutton, SEngine.Input.Switch.SwitchControllerStatus switchcontrollerstatus = null)
        {
            IsActive = true;

            ThisObject = new GameObject();
            ThisObject.scale = Scale;

            ThisObject.DrawRect = ControllerButtonData.GetControllerIcon(controllertype, true, controllerbutton, buttonstyle, switchcontrollerstatus);
            if (controllertype == SEngine.ControllerType.Switch)
            {
                CheckSwitch(controllerbutton, switchcontrollerstatus);
            }


            ThisObject.SetDrawOriginToCentre();
            IsStatic = true;
        }
           
        public float GetScale()
        {
            return Scale;
        }

        /// <summary>
        /// OverDrawObjectB is updated only when OverDrawObjectA is non-null.
        /// </summary>
        public void SetAlpha(float NewAlpha)
        {
            ThisObject.fAlpha = NewAlpha;
            if (OverDrawObjectA != null)
            {
                OverDrawObjectA.fAlpha = NewAlpha;
                if (OverDrawObjectB != null)
                {
                    OverDrawObjectB.fAlpha = NewAlpha;
                }
            }
        }

        /// <summary>
        /// With a Switch status, buttons that SwitchControllerConfig marks as coloured take the
        /// controller's first main RGB bytes; every other case uses OverrideColour.
        /// </summary>
        void CheckSwitch(SEngine.ControllerButton controllerbutton  , SEngine.Input.Switch.SwitchControllerStatus switchcontrollerstatus)
        {
            if (switchcontrollerstatus != null)
            {
                if (OverDrawObjectA != null)
                {
                    OverDrawObjectA.bActive = false;
                    if (OverDrawObjectB != null)
                    {
                        OverDrawObjectB.bActive = false;
                    }
                }


                SEngine.Input.Switch.SwitchControllerConfig.HowManyPiecesHasThisConfig(switchcontrollerstatus);


                if (SEngine.Input.Switch.SwitchControllerConfig.ShouldThisControllerButtonBeColoured(controllerbutton))
                {
                    ThisObject.SetAllColoursfromBytes(switchcontrollerstatus.firstMainR, switchcontrollerstatus.firstMainG, switchcontrollerstatus.firstMainB);
                }
                else
                {
                    ThisObject.SetAllColours(OverrideColour);
                }
            }
            else
            {
                ThisObject.SetAllColours(OverrideColour);
            }
        }

        /// <summary>
        /// Starts at the first entry and shows it at once. The list is stored as a reference, so
        /// later changes to it affect playback. The list must hold at least one entry, because
        /// DoAnim reads entry 0 straight away.
        /// </summary>
        public void SetUpAnimation(List<ControllerAnim> _animations)
        {
            ThisIndex = 0;
            animations = _animations;
            DoAnim();
        }

        public void SetPlayOnlyOnce(bool _PlayOnlyOnce = true)
        {
            PlayOnlyOnce = _PlayOnlyOnce;
        }

        /// <summary>
        /// Also reactivates a sequence that PlayOnlyOnce has stopped.
        /// </summary>
        public void RestartAnimation()
        {
            ThisIndex = 0;
            IsActive = true;
                DoAnim();
        }

        /// <summary>
        /// Loads entry ThisIndex. It resets the frame counter, creates ThisObject if no setup
        /// method has, picks the first rectangle and the scale, recentres the origin and reloads
        /// the frame timer.
        /// </summary>
        void DoAnim()
        {
            ThisFrame = 0;

            if (ThisObject == null)
            {
                ThisObject = new GameObject();
            }

            if (animations[ThisIndex].IsButtonNotStick)
            {


                // An A_All entry keeps whatever rectangle ThisObject already has; only its scale
                // and timing change.
                if (animations[ThisIndex].controllerbutton != ControllerButton.A_All)
                {
                    ThisObject.DrawRect = ControllerButtonData.GetControllerIcon(animations[ThisIndex].controllertype,
                                                                                    animations[ThisIndex].IsPressed,
                                                                                    animations[ThisIndex].controllerbutton,
                                                                                    animations[ThisIndex].buttonstyle,
                                                                                    animations[ThisIndex].switchcontrollerstatus);
                }

                // A button entry is one frame, so the next expiry of the timer moves straight on
                // to the next entry.
                AnimationFrames = 1;
                ThisObject.scale = BaseScale * animations[ThisIndex].ScaleMultiplier;
            }
            else
            {
                // The frame count from the out argument is replaced on the next line by
                // GetFramcount, which takes IncludeCentrePoint and SkipFirstFrame into account.
                stickanimator = ControllerJoysticData.GetAnimationForStick(animations[ThisIndex].buttonstyle,
                                                                            animations[ThisIndex].controllertype,
                                                                            animations[ThisIndex].joystickmovement,
                                                                            out AnimationFrames);


                AnimationFrames = stickanimator.GetFramcount(animations[ThisIndex].IncludeCentrePoint, animations[ThisIndex].SkipFirstFrame);

                ThisObject.DrawRect = stickanimator.GetRect(0,
                                                            animations[ThisIndex].IncludeCentrePoint,
                                                            animations[ThisIndex].SkipFirstFrame);
                
                ThisObject.scale = Scale;
            }

            // The rectangle size can change between entries, so the origin is recentred each time
            // an entry is loaded.
            ThisObject.SetDrawOriginToCentre();

            FrameTimeRemaining = animations[ThisIndex].FrameTime;
        }

        /// <summary>
        /// Scans every entry's first-frame rectangle and keeps the largest width and height; an
        /// empty list gives (0, 0). For button entries the comparison multiplies by
        /// ScaleMultiplier, and for stick entries the multiplier stays 1.
        /// </summary>
        public Vector2 GetMaxSizeOfAnimation_AtScaleOne()
        {
            Vector2 Out = new Vector2();

            float ScaleMul = 1f;

            for ( int i = 0; i < animations.Count; i++ )
            {
                ScaleMul = 1f;

                Rectangle TempRect = new Rectangle(0, 0, 0, 0);


                if (animations[i].IsButtonNotStick)
                {
                    TempRect = ControllerButtonData.GetControllerIcon(animations[i].controllertype,
                                                                                    animations[i].IsPressed,
                                                                                    animations[i].controllerbutton,
                                                                                    animations[i].buttonstyle,
                                                                                    animations[i].switchcontrollerstatus);
                    ScaleMul = animations[i].ScaleMultiplier;
                }
                else
                {
                     TempRect = ControllerJoysticData.GetAnimationForStick(animations[i].buttonstyle, animations[i].controllertype, animations[i].joystickmovement, out int Frames).GetRect(0,
                                                            animations[i].IncludeCentrePoint,
                                                            animations[i].SkipFirstFrame);
                }


                if (TempRect.Width * ScaleMul > Out.X )
                {
                    Out.X = TempRect.Width;
                }

                if (TempRect.Height * ScaleMul > Out.Y)
                {
                    Out.Y = TempRect.Height;
                }


            }

            return Out;
        }

        /// <summary>
        /// Does nothing when the display is inactive or static, or when the sequence is a single
        /// one-frame entry. For example, with FrameTime 0.1 and DeltaTime 0.016 the timer first
        /// drops below zero on the seventh update. A three-frame stick entry then shows frame 1,
        /// later frame 2, and when frame 2's time runs out it moves on to the next entry. Each
        /// reload sets the timer to the full FrameTime, so any overshoot is dropped.
        /// </summary>
        public void UpdateTRC_ButtonDisplay (float DeltaTime)
        {
            

            if (IsActive)
            if (!IsStatic)
            {

                if (animations.Count > 1 || AnimationFrames > 1)
                {
                    FrameTimeRemaining -= DeltaTime;

                    if (FrameTimeRemaining < 0)
                    {
                        ThisFrame++;
                        if (ThisFrame >= AnimationFrames)
                        {
                            // Wrapping to entry 0 and calling DoAnim happen even when PlayOnlyOnce
                            // turns the display off, so the first entry is loaded again while the
                            // display is hidden.
                            ThisIndex++;
                            if (ThisIndex >= animations.Count)
                            {
                                ThisIndex = 0;

                                if (PlayOnlyOnce)
                                {
                                    IsActive = false;
                                }
                            }


                            DoAnim();
                        }
                        else
                        {
                            // Reached only for stick entries: a button entry has one frame, so it
                            // always takes the branch above.
                            ThisObject.DrawRect = stickanimator.GetRect(ThisFrame,
                                                        animations[ThisIndex].IncludeCentrePoint,
                                                        animations[ThisIndex].SkipFirstFrame);
                            FrameTimeRemaining = animations[ThisIndex].FrameTime;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changes only the drawn object; the next DoAnim call resets the scale from Scale or
        /// BaseScale.
        /// </summary>
        public void SetScale (float _Scale)
        {
            ThisObject.scale = _Scale;
        }

        /// <summary>
        /// Draws at Offset plus Position.
        /// </summary>
        public void DrawTRC_ButtonDisplay( SpriteBatch spritebatch, Texture2D TRC_SpriteSHeet, Vector2 Offset)
        {
            if (IsActive)
            {
                ThisObject.Draw(spritebatch, TRC_SpriteSHeet, Offset + Position);
            }
        }

        /// <summary>
        /// Sets the object's location to Offset alone, leaving out Position, and then uses
        /// GameObject's world-offset draw.
        /// </summary>
        public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D TRC_SpriteSHeet, Vector2 Offset)
        {
            if (IsActive)
            {
                ThisObject.vLocation = Offset;
                ThisObject.WorldOffsetDraw(spritebatch, TRC_SpriteSHeet);
            }
        }
    }
}
