using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// Screen and camera globals. Layouts are written against a reference screen of 1024 x 768 in
    /// landscape and 768 x 1024 in portrait; a reference unit maps to ScreenResolution / reference
    /// pixels on each axis. Sprites keep their shape: they are drawn at the larger of the two axis
    /// ratios, so on a screen of another aspect a sprite covers more reference units on the other
    /// axis. The multipliers below give that growth (Upwards, at least 1) and its inverse
    /// (Reduction, at most 1). On a 4:3 landscape or 3:4 portrait screen they are all 1.
    /// </summary>
    public static class Sengine
    {
        public static readonly Vector2 LandscapeReferenceRes = new Vector2(1024f, 768f);

        public static Vector2 ReferenceScreenRes = LandscapeReferenceRes;
        /// <summary>
        /// Screen pixels per reference unit on each axis.
        /// </summary>
        public static Vector2 ScreenRatio = Vector2.One;
        /// <summary>
        /// Screen pixels per unit of sprite scale: the larger of the two axis ratios.
        /// </summary>
        public static float PixelScale = 1f;

        // Growth of a sprite's height in reference units (Y) when the screen is wider than the
        // reference, and its inverse.
        public static Vector2 ScreenRatioUpwardsMultiplier = Vector2.One;
        public static Vector2 ScreenRationReductionMultiplier = Vector2.One;
        // Growth of a sprite's width in reference units when the screen is taller than the
        // reference (the portrait case), and its inverse.
        public static float DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant = 1f;
        public static float DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant = 1f;
        /// <summary>
        /// Smaller axis ratio over the larger one, so 0.75 on a 16:9 screen and 1 on 4:3.
        /// </summary>
        public static float LesserAspectRatio = 1f;
        // The same Y growth as the portrait layout has (1 while in landscape).
        public static Vector2 Portrait_ScreenRatioUpwardsMultiplier = Vector2.One;
        public static Vector2 Portrait_ScreenRationReductionMultiplier = Vector2.One;
        /// <summary>
        /// Portrait reference height over landscape reference height: 1024 / 768 in portrait, 1 in
        /// landscape. Downwards is its inverse.
        /// </summary>
        public static float BaseUpwardsDifferentialBetweenRotations = 1f;
        public static float BaseDownwardsDifferentialBetweenRotations = 1f;
        /// <summary>
        /// Landscape screens wider than 16:9: aspect over 16:9, e.g. 2:1 gives 1.125. Downwards is
        /// its inverse. Both are 1 otherwise.
        /// </summary>
        public static float UltraWideSreenUpwardsMultiplier = 1f;
        public static float UltraWideSreenDownardsMultiplier = 1f;

        /// <summary>
        /// Camera: X and Y are the world point at the top left of the screen, Z the zoom. The
        /// camera moves WorldOriginandScale towards TargetWorldOriginandScale (CameraManager).
        /// </summary>
        public static Vector3 WorldOriginandScale = new Vector3(0f, 0f, 1f);
        public static Vector3 TargetWorldOriginandScale = new Vector3(0f, 0f, 1f);
        /// <summary>
        /// Screen point (reference units) that stays put when the zoom changes.
        /// </summary>
        public static Vector2 ZoomOrigin;

        /// <summary>
        /// Update passes run for the current frame; the engine runs one per frame.
        /// </summary>
        public static int NumberOfUpdates;

        /// <summary>
        /// Recomputes every ratio from SEngine.Game1.ScreenResolution and the current orientation.
        /// A resolution with a zero side leaves everything at the reference values.
        /// </summary>
        public static void CalculateScreenRatios()
        {
            Vector2 res = Game1.ScreenResolution;
            ReferenceScreenRes = Orientation.IsLandscape ? LandscapeReferenceRes : new Vector2(LandscapeReferenceRes.Y, LandscapeReferenceRes.X);
            if (res.X <= 0f || res.Y <= 0f)
            {
                res = ReferenceScreenRes;
            }
            ScreenRatio = res / ReferenceScreenRes;
            PixelScale = System.Math.Max(ScreenRatio.X, ScreenRatio.Y);
            LesserAspectRatio = System.Math.Min(ScreenRatio.X, ScreenRatio.Y) / PixelScale;

            float up = System.Math.Max(1f, ScreenRatio.X / ScreenRatio.Y);
            ScreenRatioUpwardsMultiplier = new Vector2(1f, up);
            ScreenRationReductionMultiplier = new Vector2(1f, 1f / up);

            float xup = System.Math.Max(1f, ScreenRatio.Y / ScreenRatio.X);
            DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant = xup;
            DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant = 1f / xup;

            if (Orientation.IsLandscape)
            {
                Portrait_ScreenRatioUpwardsMultiplier = Vector2.One;
                Portrait_ScreenRationReductionMultiplier = Vector2.One;
                BaseUpwardsDifferentialBetweenRotations = 1f;
                float aspect = res.X / res.Y;
                UltraWideSreenUpwardsMultiplier = System.Math.Max(1f, aspect / (16f / 9f));
            }
            else
            {
                Portrait_ScreenRatioUpwardsMultiplier = new Vector2(1f, xup);
                Portrait_ScreenRationReductionMultiplier = new Vector2(1f, 1f / xup);
                BaseUpwardsDifferentialBetweenRotations = LandscapeReferenceRes.X / LandscapeReferenceRes.Y;
                UltraWideSreenUpwardsMultiplier = 1f;
            }
            BaseDownwardsDifferentialBetweenRotations = 1f / BaseUpwardsDifferentialBetweenRotations;
            UltraWideSreenDownardsMultiplier = 1f / UltraWideSreenUpwardsMultiplier;
        }
    }
}
