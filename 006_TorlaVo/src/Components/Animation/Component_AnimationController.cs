/*
 * Animates a piece frame by frame: it adds elapsed time until a frame's duration passes, moves
 * Frame on, and rewrites the piece's DrawRect to the cell for that frame. SetUpAnimation (or
 * SetMaxFrames) has to run first, because UpdateComponent does nothing while MaxFrames is zero.
 * Each advance applies the looping, ping-pong or play-once rules. SetAnimationDrawRectangle then
 * maps Frame to a rectangle from a single strip, a wrapped grid or a custom list. A controller can
 * also follow another one's frame through UpdateSlaveComponent, and static helpers find the
 * controller on a piece and pause or unpause a whole piece tree.
 */
using Microsoft.Xna.Framework;
using SEngine.Player;

namespace TorlaVo.Components.Animation
{
    public class Component_AnimationController : ComponentBase
    {
        /// <summary>
        /// -1 means no override is set; SetFrameRateFromPieceAnimationData tests for a value above
        /// -1 before it uses this.
        /// </summary>
        float OverrideFraneRate = -1f;
        public bool IsAnimating;
        bool IsPaused;
        public float AnimationFrameRate;
        /// <summary>
        /// Time gathered toward the next frame change, in the same units as DeltaTime; it is
        /// compared with AnimationFrameRate.
        /// </summary>
        float CurrentAnimationFrameTime;
        int MaxFrames;
        int Frame;
        Rectangle OriginalAnimationRootRectangle;
        public bool PingPong;
        /// <summary>
        /// Either +1 or -1; ping-pong flips it at each end of the frame range.
        /// </summary>
        int FrameIncrementor;
        public bool UseCustomRectangleList;
        Rectangle[] AnimationRectangleList;
        public bool PlayOnlyOnce;
        /// <summary>
        /// Gap between neighbouring cells, added to Width or Height in the frame stride; 1 by
        /// default, 0 after SetToHardTileWithNoSpace.
        /// </summary>
        int AddSpaceBetweenFrames;
        public bool AnimationFinished;
        bool FramesAreOnMultipleRows;
        /// <summary>
        /// When FramesAreOnMultipleRows is set, this is the number of columns per row used to wrap
        /// frames.
        /// </summary>
        public int NumerOfFramesOnFirstRow;

        public Component_AnimationController()
        {
            IsAnimating = true;
            AddSpaceBetweenFrames = 1;
        }

        /// <summary>
        /// Stores the rate in the override as well, so later SetFrameRateFromPieceAnimationData
        /// calls keep it; SetUpAnimation still writes AnimationFrameRate directly.
        /// </summary>
        public void SetOverrideFrameRate(float Framerate)
        {
            AnimationFrameRate = Framerate;
            OverrideFraneRate = Framerate;
        }

        public void SetFrameRateFromPieceAnimationData(float _FrameRate)
        {
            if (OverrideFraneRate > -1f)
            {
                AnimationFrameRate = OverrideFraneRate;
                return;
            }
            AnimationFrameRate = _FrameRate;
        }

        public int GetFrame()
        {
            return Frame;
        }

        public void SetFrame(int _Frame)
        {
            Frame = _Frame;
        }

        public void SetToHardTileWithNoSpace()
        {
            AddSpaceBetweenFrames = 0;
        }

        /// <summary>
        /// Throws when not told to animate, not already animating, and the current Frame falls
        /// outside the new frame count. When IsAnimating stays false, only the root rectangle and
        /// row layout change: MaxFrames, Frame and DrawRect are left as they were.
        /// </summary>
        public void SetUpAnimation(Rectangle RootAnimationRectangle, int FramesInAnimation, float FrameRateMin_deltaTime, float FrameRateMax_DeltaTime, PixonaPiece pixonapiece, bool StartOnRandomFrame = false, bool _FramesAreOnMultipleRows = false, int _NumerOfFramesOnFirstRow = 0, bool SetToAnimating = true, bool PlayOnlyOnce = false)
        {
            if (SetToAnimating)
            {
                IsAnimating = true;
            }
            else if (Frame >= FramesInAnimation)
            {
                throw new System.Exception("HDGD");
            }

            OriginalAnimationRootRectangle = RootAnimationRectangle;
            FramesAreOnMultipleRows = _FramesAreOnMultipleRows;
            NumerOfFramesOnFirstRow = _NumerOfFramesOnFirstRow;
            AnimationFinished = false;
            // This argument can only turn play-once on; a false value leaves an earlier true in
            // place.
            if (PlayOnlyOnce)
            {
                this.PlayOnlyOnce = true;
            }
            if (IsAnimating)
            {
                CurrentAnimationFrameTime = 0f;
                PingPong = false;
                FrameIncrementor = 1;
                OriginalAnimationRootRectangle = RootAnimationRectangle;
                MaxFrames = FramesInAnimation;
                if (StartOnRandomFrame)
                {
                    // Random.Next excludes its upper bound, so the start frame is in
                    // 0..MaxFrames-1.
                    Frame = Game1.Rnd.Next(0, MaxFrames);
                }
                else
                {
                    Frame = 0;

                }
                // Picks a random duration in hundredths: min 0.10 and max 0.20 give Next(10, 20),
                // so 0.10 to 0.19, because the upper bound is excluded.
                if (FrameRateMin_deltaTime != FrameRateMax_DeltaTime)
                {
                    int RateMinInt = (int)(FrameRateMin_deltaTime * 100f);
                    int RateMaxInt = (int)(FrameRateMax_DeltaTime * 100f);
                    AnimationFrameRate = Game1.Rnd.Next(RateMinInt, RateMaxInt);
                    AnimationFrameRate *= 0.01f;
                }
                else
                {
                    AnimationFrameRate = FrameRateMin_deltaTime;
                }
                // DrawRect is passed by ref, so the piece's own rectangle is updated in place.
                SetAnimationDrawRectangle(ref pixonapiece.DrawRect);
            }
        }

        public int GetMaxFrames()
        {
            return MaxFrames;
        }

        /// <summary>
        /// Pulls Frame back to the last valid index if it now falls outside the range, then redraws
        /// and restarts the frame timer.
        /// </summary>
        public void SetMaxFrames(int Frames, PixonaPiece pixonapiece)
        {
            MaxFrames = Frames;
            if (Frame >= MaxFrames)
            {
                Frame = MaxFrames - 1;
            }
            ForceToFrame(Frame, pixonapiece);
        }

        /// <summary>
        /// Does not check _Frame against MaxFrames; the index goes straight into the rectangle
        /// calculation.
        /// </summary>
        public void ForceToFrame(int _Frame, PixonaPiece pixonapiece)
        {
            Frame = _Frame;
            CurrentAnimationFrameTime = 0f;
            SetAnimationDrawRectangle(ref pixonapiece.DrawRect);
        }

        public Rectangle GetBaseAnimationRectangle()
        {
            return OriginalAnimationRootRectangle;
        }

        public void SetBaseRectangle(Rectangle newRectangle)
        {
            OriginalAnimationRootRectangle = newRectangle;
        }

        public void SetPingPong()
        {
            PingPong = true;
        }

        /// <summary>
        /// Stops ticking and shows frame 0. Animation only resumes after IsAnimating is set again,
        /// for example through SetUpAnimation.
        /// </summary>
        public void ForceSTopAndResetToFrameZero(PixonaPiece pixonapiece)
        {
            IsAnimating = false;
            Frame = 0;
            SetAnimationDrawRectangle(ref pixonapiece.DrawRect);
            AnimationFinished = false;
        }

        /// <summary>
        /// Copies the frames element by element, so later changes to the caller's array do not
        /// reach this controller. The list is indexed by Frame, so it needs at least MaxFrames
        /// entries.
        /// </summary>
        public void SetToUseCustomRectangles(Rectangle[] frames)
        {
            UseCustomRectangleList = true;
            AnimationRectangleList = new Rectangle[frames.Length];
            for (int i = 0; i < AnimationRectangleList.Length; i++)
            {
                AnimationRectangleList[i] = frames[i];
            }
        }

        /// <summary>
        /// Makes this controller mirror another controller's frame instead of keeping its own time.
        /// Master frames at or beyond this controller's MaxFrames are ignored, and the last valid
        /// frame stays shown.
        /// </summary>
        public void UpdateSlaveComponent(PixonaPiece piece, Component_AnimationController animationcontroller)
        {
            IsAnimating = false;
            if (Frame != animationcontroller.Frame)
            {
                if (animationcontroller.Frame < MaxFrames)
                {
                    Frame = animationcontroller.Frame;
                    SetAnimationDrawRectangle(ref piece.DrawRect);
                }
            }
        }

        public override void UpdateComponent(PixonaPiece piece, SEngine.Player.Player player, ref Vector2 ThisPiece_vLocation, float scaleMultiplier, float DeltaTime, Vector2 AdditionalOffset)
        {
            if (MaxFrames > 0)
            {
                // Cleared on every tick, so AnimationFinished is true only from the tick that ends
                // a play-once run until the next UpdateComponent.
                AnimationFinished = false;
                if (IsAnimating)
                {
                    if (!IsPaused)
                    {
                        CurrentAnimationFrameTime += DeltaTime;
                        if (CurrentAnimationFrameTime > AnimationFrameRate)
                        {
                            Frame += FrameIncrementor;
                            if (PingPong)
                            {
                                // Ping-pong bounces as soon as Frame reaches MaxFrames; e.g. with 4
                                // frames the sequence runs 0,1,2,3,2,1,0,1.
                                if (Frame >= MaxFrames)
                                {
                                    // Frame has just reached MaxFrames, so subtracting 2 lands on
                                    // the second-to-last frame and the last frame is not shown
                                    // twice.
                                    Frame -= 2;
                                    FrameIncrementor = -1;
                                }
                                else if (Frame < 0)
                                {
                                    // In ping-pong with play-once, Frame is held at 0 while the
                                    // incrementor stays -1, so each later advance returns it to 0;
                                    // AnimationFinished is not set on this path.
                                    if (PlayOnlyOnce)
                                    {
                                        Frame = 0;
                                    }
                                    else
                                    {
                                        // Jumping to 1 keeps frame 0 from being shown twice at the
                                        // turn.
                                        Frame = 1;
                                        FrameIncrementor = 1;
                                    }
                                }
                            }
                            else if (Frame >= MaxFrames)
                            {
                                if (PlayOnlyOnce)
                                {
                                    Frame = MaxFrames - 1;
                                    AnimationFinished = true;
                                    IsAnimating = false;
                                }
                                else
                                {
                                    Frame = 0;
                                }
                            }

                            SetAnimationDrawRectangle(ref piece.DrawRect);
                            // Carries the leftover time into the next frame so the timing does not
                            // drift. Leftover of more than a whole frame is dropped: with rate 0.1
                            // and 0.35 gathered, 0.25 remains, which is cut to 0, so only one
                            // frame advances per call.
                            CurrentAnimationFrameTime -= AnimationFrameRate;
                            if (CurrentAnimationFrameTime > AnimationFrameRate)
                            {
                                CurrentAnimationFrameTime = 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cells are laid out from the root rectangle with a stride of size plus gap. With root
        /// (10,20,16,16), a gap of 1 and frame 3, x = 10+3*17 = 61. In multi-row mode with 4 per
        /// row, frame 6 falls in column 2, row 1: x = 44, y = 37. Frames on the first row take the
        /// strip path, which gives the same position.
        /// </summary>
        public void SetAnimationDrawRectangle(ref Rectangle DrawRect)
        {
            if (UseCustomRectangleList)
            {
                DrawRect = AnimationRectangleList[Frame];
                return;
            }
            if (FramesAreOnMultipleRows)
            {
                if (Frame >= NumerOfFramesOnFirstRow)
                {
                    _ = Frame % NumerOfFramesOnFirstRow;
                    int FrameMultiplier = Frame / NumerOfFramesOnFirstRow;
                    DrawRect = new Rectangle(OriginalAnimationRootRectangle.Left + Frame % NumerOfFramesOnFirstRow * (OriginalAnimationRootRectangle.Width + AddSpaceBetweenFrames), OriginalAnimationRootRectangle.Top + FrameMultiplier * (OriginalAnimationRootRectangle.Height + AddSpaceBetweenFrames), OriginalAnimationRootRectangle.Width, OriginalAnimationRootRectangle.Height);
                    return;
                }
            }
            DrawRect = new Rectangle(OriginalAnimationRootRectangle.Left + Frame * (OriginalAnimationRootRectangle.Width + AddSpaceBetweenFrames), OriginalAnimationRootRectangle.Top, OriginalAnimationRootRectangle.Width, OriginalAnimationRootRectangle.Height);
        }

        public bool GetIsPaused()
        {
            return IsPaused;
        }

        public void SetIsPaused(bool _IsPaused)
        {
            IsPaused = _IsPaused;
        }

        /// <summary>
        /// Returns the first controller found in the piece's component list, or null if there is
        /// none.
        /// </summary>
        public static Component_AnimationController GetThisComponent(PixonaPiece pixonapiece)
        {
            for (int i = 0; i < pixonapiece.components.Count; i++)
            {
                if (pixonapiece.components[i] is Component_AnimationController)
                {
                    return pixonapiece.components[i] as Component_AnimationController;
                }
            }
            return null;
        }

        /// <summary>
        /// Walks the tree depth first. Pieces without a controller are skipped, but their children
        /// are still visited.
        /// </summary>
        public static void PauseAllAnimatingComponents(PixonaPiece pixonapiece)
        {
            Component_AnimationController animationcontroller = GetThisComponent(pixonapiece);
            if (animationcontroller != null)
            {
                animationcontroller.IsPaused = true;
            }
            for (int i = 0; i < pixonapiece.pixonachildpieces.Count; i++)
            {
                PauseAllAnimatingComponents(pixonapiece.pixonachildpieces[i]);
            }
        }

        /// <summary>
        /// Mirrors PauseAllAnimatingComponents, clearing IsPaused on every controller in the tree.
        /// </summary>
        public static void UnpauseAllAnimatingComponents(PixonaPiece pixonapiece)
        {
            Component_AnimationController animationcontroller = GetThisComponent(pixonapiece);
            if (animationcontroller != null)
            {
                animationcontroller.IsPaused = false;
            }
            for (int i = 0; i < pixonapiece.pixonachildpieces.Count; i++)
            {
                UnpauseAllAnimatingComponents(pixonapiece.pixonachildpieces[i]);
            }
        }
    }
}
