using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// Scrolling that follows a drag and springs back when let go past either end.
    /// </summary>
    public static class SpringDrag
    {
        /// <summary>
        /// Returns how far to move an offset, Current, that is kept between Min and Max. While
        /// dragging it moves by DragThisFrame; past an end it moves at half that with
        /// KnockBackAtTheEnd, or stops at the end without it. Let go past an end, it moves back
        /// SpringSpeed / 500 of the way each call (all of it from 500 up).
        /// </summary>
        public static float UpdateSpringyDrag(bool DragActive, float DragThisFrame, float SpringSpeed, float Min, float Max, float Current, bool KnockBackAtTheEnd)
        {
            if (DragActive)
            {
                float target = Current + DragThisFrame;
                if (!KnockBackAtTheEnd)
                {
                    return MathHelper.Clamp(target, Math.Min(Current, Min), Math.Max(Current, Max)) - Current;
                }
                if (target < Min || target > Max)
                {
                    return DragThisFrame * 0.5f;
                }
                return DragThisFrame;
            }
            float end = MathHelper.Clamp(Current, Min, Max);
            if (Math.Abs(end - Current) < 0.5f)
            {
                return end - Current;
            }
            return (end - Current) * MathHelper.Clamp(SpringSpeed / 500f, 0f, 1f);
        }
    }
}
