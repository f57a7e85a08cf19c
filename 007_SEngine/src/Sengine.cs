using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// Screen and camera globals. Layouts are written against a reference screen that follows the
    /// platform's natural orientation (Flags.PlatformIsLandscape): on a landscape platform 1024 x
    /// 768 in portrait too, mapped to the screen on each axis (ScreenResolution / reference pixels
    /// per unit), on a portrait one 768 x 1024. Sprites scale with the screen width against the
    /// current orientation's own width, 1024 in landscape and 768 in portrait (PixelScale), so
    /// they keep their shape. k is the screen's aspect over that orientation's 4:3 or 3:4: 4/3 on
    /// a 16:9 landscape screen, 3/4 on a 9:16 portrait one. Upwards multipliers are k, Reduction
    /// ones its inverse; on a 4:3 or 3:4 screen all are 1.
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
        /// Screen pixels per unit of sprite scale.
        /// </summary>
        public static float PixelScale = 1f;

        // Y: k (Upwards); its inverse (Reduction).
        public static Vector2 ScreenRatioUpwardsMultiplier = Vector2.One;
        public static Vector2 ScreenRationReductionMultiplier = Vector2.One;
        // Portrait on a landscape platform: landscape width over portrait width (1024 / 768), the
        // X reference units a sprite covers per unit of scale; scaled by the Reduction form, a
        // sprite keeps the share of the width it has in landscape. Both are 1 in landscape.
        public static float DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant = 1f;
        public static float DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant = 1f;
        /// <summary>
        /// Short screen side over long side, e.g. 0.5625 on 16:9 either way up.
        /// </summary>
        public static float LesserAspectRatio = 1f;
        // ScreenRatioUpwards / Reduction as they are, or would be, with the screen turned to
        // portrait.
        public static Vector2 Portrait_ScreenRatioUpwardsMultiplier = Vector2.One;
        public static Vector2 Portrait_ScreenRationReductionMultiplier = Vector2.One;
        /// <summary>
        /// Long reference side over short one (1024 / 768), whichever way up; Downwards is its
        /// inverse.
        /// </summary>
        public static float BaseUpwardsDifferentialBetweenRotations = LandscapeReferenceRes.X / LandscapeReferenceRes.Y;
        public static float BaseDownwardsDifferentialBetweenRotations = LandscapeReferenceRes.Y / LandscapeReferenceRes.X;
        /// <summary>
        /// Landscape screens wider than 16:9: aspect over 16:9, e.g. 2:1 gives 1.125. Downwards is
        /// its inverse. Both are 1 otherwise.
        /// </summary>
        public static float UltraWideSreenUpwardsMultiplier = 1f;
        public static float UltraWideSreenDownardsMultiplier = 1f;

        /// <summary>
        /// Camera: X and Y are the world point shown at ZoomOrigin (the top left while that is
        /// zero), Z the zoom. The camera moves WorldOriginandScale towards
        /// TargetWorldOriginandScale (CameraManager).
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
            Vector2 portraitRes = new Vector2(LandscapeReferenceRes.Y, LandscapeReferenceRes.X);
            ReferenceScreenRes = Flags.PlatformIsLandscape ? LandscapeReferenceRes : portraitRes;
            Vector2 res = Game1.ScreenResolution;
            if (res.X <= 0f || res.Y <= 0f)
            {
                res = ReferenceScreenRes;
            }
            ScreenRatio = res / ReferenceScreenRes;
            // The current orientation's own reference: sprites scale with its width.
            Vector2 ownRes = Orientation.IsLandscape ? LandscapeReferenceRes : portraitRes;
            PixelScale = res.X / ownRes.X;
            float longSide = System.Math.Max(res.X, res.Y);
            float shortSide = System.Math.Min(res.X, res.Y);
            LesserAspectRatio = shortSide / longSide;

            // k: the screen's aspect over the current orientation's own 4:3 or 3:4.
            float k = (res.X / res.Y) / (ownRes.X / ownRes.Y);
            // The same k for the screen turned to portrait.
            float kPortrait = (shortSide / longSide) / (portraitRes.X / portraitRes.Y);
            Portrait_ScreenRatioUpwardsMultiplier = new Vector2(1f, kPortrait);
            Portrait_ScreenRationReductionMultiplier = new Vector2(1f, 1f / kPortrait);
            ScreenRatioUpwardsMultiplier = new Vector2(1f, k);
            ScreenRationReductionMultiplier = new Vector2(1f, 1f / k);
            DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant = PixelScale / ScreenRatio.X;
            if (Orientation.IsLandscape)
            {
                UltraWideSreenUpwardsMultiplier = System.Math.Max(1f, (res.X / res.Y) / (16f / 9f));
            }
            else
            {
                UltraWideSreenUpwardsMultiplier = 1f;
            }
            DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant = 1f / DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            UltraWideSreenDownardsMultiplier = 1f / UltraWideSreenUpwardsMultiplier;
        }
    }
}
