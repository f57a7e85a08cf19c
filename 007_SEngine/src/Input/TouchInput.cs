using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace SEngine.Input
{
    /// <summary>
    /// Touch state for one frame, one array slot per finger. A slot with no finger holds
    /// NoTouch, which is off screen, so a test of X > 0 tells whether the slot is in use; code
    /// that consumes a tap overwrites its slot with the same kind of value. The first finger
    /// (slot 0) also drives TouchLocation and the drag values. Positions are in reference units,
    /// like the objects they are tested against. The left mouse button acts as a finger, so on
    /// the desktop a click gives the same taps and drags as a touch.
    /// </summary>
    public class TouchInput
    {
        public const int MaxTouches = 5;
        public static readonly Vector2 NoTouch = new Vector2(-1000f, -1000f);
        /// <summary>
        /// How far up (and more up than sideways) a released drag must have gone to count as a
        /// swipe up.
        /// </summary>
        private const float SwipeLength = 50f;
        /// <summary>
        /// How far the first finger may drag and its release still count as a tap.
        /// </summary>
        private const float TapSlop = 15f;

        /// <summary>
        /// Where each finger is while it is down.
        /// </summary>
        public Vector2[] MultiTouchTouchLocations = new Vector2[MaxTouches];
        /// <summary>
        /// Where each finger went down, on that frame only.
        /// </summary>
        public Vector2[] MultiTouchTapArray = new Vector2[MaxTouches];
        /// <summary>
        /// Where each finger came up, on that frame only. The first finger let go after a drag of
        /// more than TapSlop units gives none: that drag was a scroll or a swipe, not a tap.
        /// </summary>
        public Vector2[] ReleaseTapArray = new Vector2[MaxTouches];

        public Vector2 TouchLocation = NoTouch;
        public Vector2 TouchStartLocation = NoTouch;
        /// <summary>
        /// True while the first finger is down.
        /// </summary>
        public bool DragActive;
        public Vector2 DragVectorThisFrame;
        /// <summary>
        /// From where the first finger went down to where it is (or was let go).
        /// </summary>
        public Vector2 DragVector;
        /// <summary>
        /// Length of the path the first finger has moved since it went down.
        /// </summary>
        public float TotalDragLength;
        /// <summary>
        /// True on the frame a finger is let go after an upward drag.
        /// </summary>
        public bool SwipeUp;
        /// <summary>
        /// When set, the next finger let go gives no release tap.
        /// </summary>
        public bool CancelNextTapRelease;

        private int primaryId = -1;
        private Vector2 primaryLast;
        private bool mouseWasDown;

        public TouchInput()
        {
            EmptyTouchInput(true);
        }

        /// <summary>
        /// Clears this frame's taps and releases, e.g. once they have been used. With
        /// ClearHeldAndDrag the fingers held and the drag are cleared too.
        /// </summary>
        public void EmptyTouchInput(bool ClearHeldAndDrag = false)
        {
            for (int i = 0; i < MaxTouches; i++)
            {
                MultiTouchTapArray[i] = NoTouch;
                ReleaseTapArray[i] = NoTouch;
                if (ClearHeldAndDrag)
                {
                    MultiTouchTouchLocations[i] = NoTouch;
                }
            }
            SwipeUp = false;
            if (ClearHeldAndDrag)
            {
                // A finger still down afterwards starts a new drag where it is.
                primaryId = -1;
                TouchLocation = NoTouch;
                DragActive = false;
                DragVectorThisFrame = Vector2.Zero;
                DragVector = Vector2.Zero;
            }
        }

        /// <summary>
        /// Takes this frame's touches and mouse. Called once a frame by Player.UpdatePlayer.
        /// </summary>
        public void UpdateTouchInput(TouchCollection touches, MouseState mouse)
        {
            List<TouchLocation> points = new List<TouchLocation>(touches);
            bool mouseDown = mouse.LeftButton == ButtonState.Pressed;
            Vector2 mousePosition = new Vector2(mouse.X, mouse.Y);
            if (mouseDown)
            {
                points.Add(new TouchLocation(int.MaxValue, mouseWasDown ? TouchLocationState.Moved : TouchLocationState.Pressed, mousePosition));
            }
            else if (mouseWasDown)
            {
                points.Add(new TouchLocation(int.MaxValue, TouchLocationState.Released, mousePosition));
            }
            mouseWasDown = mouseDown;

            EmptyTouchInput();
            for (int i = 0; i < MaxTouches; i++)
            {
                MultiTouchTouchLocations[i] = NoTouch;
            }
            DragVectorThisFrame = Vector2.Zero;

            int held = 0;
            int tapped = 0;
            int released = 0;
            bool primaryFound = false;
            foreach (TouchLocation pixels in points)
            {
                TouchLocation point = new TouchLocation(pixels.Id, pixels.State, pixels.Position / Sengine.ScreenRatio);
                if (point.State == TouchLocationState.Pressed || point.State == TouchLocationState.Moved)
                {
                    if (held < MaxTouches) { MultiTouchTouchLocations[held++] = point.Position; }
                    if (point.State == TouchLocationState.Pressed && tapped < MaxTouches) { MultiTouchTapArray[tapped++] = point.Position; }
                    if (primaryId == -1)
                    {
                        primaryId = point.Id;
                        TouchStartLocation = point.Position;
                        primaryLast = point.Position;
                        TotalDragLength = 0f;
                    }
                    if (point.Id == primaryId)
                    {
                        primaryFound = true;
                        DragVectorThisFrame = point.Position - primaryLast;
                        TotalDragLength += DragVectorThisFrame.Length();
                        primaryLast = point.Position;
                        TouchLocation = point.Position;
                        DragVector = TouchLocation - TouchStartLocation;
                    }
                }
                else if (point.State == TouchLocationState.Released)
                {
                    if (point.Id == primaryId)
                    {
                        DragVector = point.Position - TouchStartLocation;
                    }
                    if (CancelNextTapRelease)
                    {
                        CancelNextTapRelease = false;
                    }
                    else if (released < MaxTouches && (point.Id != primaryId || DragVector.Length() <= TapSlop))
                    {
                        ReleaseTapArray[released++] = point.Position;
                    }
                }
            }

            if (!primaryFound)
            {
                if (primaryId != -1)
                {
                    SwipeUp = -DragVector.Y > SwipeLength && -DragVector.Y > System.Math.Abs(DragVector.X);
                    primaryId = -1;
                }
                TouchLocation = NoTouch;
            }
            DragActive = primaryFound;
        }
    }
}
