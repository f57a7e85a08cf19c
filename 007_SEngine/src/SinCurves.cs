/*
 * Maps a progress value to eased progress with sine, cosine or quadratic shapes, each starting at
 * 0 and ending at 1.
 */
namespace SEngine
{
    /// <summary>
    /// Easing curves: progress 0 to 1 in, eased progress 0 to 1 out. Progress outside 0 to 1 is
    /// clamped.
    /// </summary>
    public static class SinCurves
    {
        public static float GetEaseinCurveValue(float t)
        {
            // At t 0.5, ease-in gives 1 - cos(π/4) ≈ 0.29, ease-out gives sin(π/4) ≈ 0.71, and
            // in-and-out gives exactly 0.5.
            return 1f - (float)System.Math.Cos(Clamp(t) * System.Math.PI * 0.5);
        }
        public static float GetEaseOutCurveValue(float t)
        {
            return (float)System.Math.Sin(Clamp(t) * System.Math.PI * 0.5);
        }
        public static float GetEaseinAndOutCurveValue(float t)
        {
            return 0.5f - 0.5f * (float)System.Math.Cos(Clamp(t) * System.Math.PI);
        }
        public static float GetCustomCurve(float t, SinCurveType curvetype)
        {
            t = Clamp(t);
            switch (curvetype)
            {
                case SinCurveType.EaseInOutQuad:
                    // Example: t 0.25 gives 0.125 and t 0.75 gives 0.875.
                    return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
                case SinCurveType.Standard_025Ease:
                default:
                    // Mostly linear with a quarter of in-and-out; t 0.25 gives 0.1875 + 0.037 ≈
                    // 0.22. Unknown curve types also land here.
                    return 0.75f * t + 0.25f * GetEaseinAndOutCurveValue(t);
            }
        }
        private static float Clamp(float t)
        {
            return t < 0f ? 0f : (t > 1f ? 1f : t);
        }
    }
}
