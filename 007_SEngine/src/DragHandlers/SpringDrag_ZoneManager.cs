/*
 * Turns touch drags into one-axis scrolling for a rectangular zone. Each update decides whether
 * the current drag belongs to this zone, passes this frame's drag along the chosen axis to
 * SpringDrag.UpdateSpringyDrag with the bounds and the current offset, and adds the move it
 * returns. The other axis of CurrentOffset is never changed. Max stays at its default until
 * OverWriteMinMax sets it.
 */
using Microsoft.Xna.Framework;
using SEngine.Input;

namespace SEngine.DragHandlers
{
    /// <summary>
    /// A scrolling area: a drag that starts inside the zone and goes further than StartDistance
    /// scrolls CurrentOffset along one axis between Min and Max, springing back past the ends.
    /// </summary>
    public class SpringDrag_ZoneManager
    {
        private const float StartDistance = 10f;

        public float Min;
        public float Max;
        public Vector2 SizeOfZone;
        public Vector2 CurrentOffset;
        public bool IsDragging;

        private Vector2 TopLeft;
        private bool Vertical;

        public SpringDrag_ZoneManager(float _Min, Vector2 _TopLeft, Vector2 _SizeOfZone, bool _Vertical)
        {
            Min = _Min;
            TopLeft = _TopLeft;
            SizeOfZone = _SizeOfZone;
            Vertical = _Vertical;
        }

        public Vector2 GetTopLeftOfDragZone()
        {
            return TopLeft;
        }
        public void OverWriteMinMax(float _Min, float _Max)
        {
            Min = _Min;
            Max = _Max;
        }

        public void UpdateSpringDrag_ZoneManager(TouchInput touchinput, int SpringSpeed)
        {
            if (!touchinput.DragActive)
            {
                IsDragging = false;
            }
            else if (!IsDragging && touchinput.DragVector.Length() > StartDistance)
            {
                // The test uses where the touch started, so a drag begun outside the zone never
                // scrolls it, even after crossing into it.
                IsDragging = MathStuff.CheckPointCollision(false, TopLeft, 1f, SizeOfZone.X, SizeOfZone.Y, touchinput.TouchStartLocation);
            }
            float drag = Vertical ? touchinput.DragVectorThisFrame.Y : touchinput.DragVectorThisFrame.X;
            float current = Vertical ? CurrentOffset.Y : CurrentOffset.X;
            // This runs even when not dragging, which lets the spring pull an offset past Min or
            // Max back into range.
            float move = SpringDrag.UpdateSpringyDrag(IsDragging, drag, SpringSpeed, Min, Max, current, true);
            if (Vertical)
            {
                CurrentOffset.Y += move;
            }
            else
            {
                CurrentOffset.X += move;
            }
        }
    }
}
