using Microsoft.Xna.Framework;

namespace SEngine.Rendering
{
    /// <summary>
    /// Scales written for the 1024 x 768 landscape layout, adjusted to the current orientation and
    /// screen so sprites keep their place in the layout (see Sengine).
    /// </summary>
    public static class OrientationMath
    {
        /// <summary>
        /// Landscape: with applyScaleRatio the scale shrinks by ScreenRationReductionMultiplier.Y,
        /// so a sprite keeps the height it was laid out with; without it the scale is returned
        /// unchanged. Portrait: the scale shrinks by the X width reduction, so a sprite keeps the
        /// share of the screen width it has in landscape.
        /// </summary>
        public static float GetScaleToMatchRotation(float scale, bool applyScaleRatio = true)
        {
            if (Orientation.IsLandscape)
            {
                if (applyScaleRatio)
                {
                    return scale * Sengine.ScreenRationReductionMultiplier.Y;
                }
                return scale;
            }
            return scale * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
        }
        /// <summary>
        /// As GetScaleToMatchRotation, then snapped so that one texture pixel covers a whole
        /// number of screen pixels (at least one).
        /// </summary>
        public static float GetResolutionSnappedScaleToMatchRotation(float scale)
        {
            float pixels = GetScaleToMatchRotation(scale) * Sengine.PixelScale;
            float snapped = System.Math.Max(1f, (float)System.Math.Round(pixels));
            return snapped / Sengine.PixelScale;
        }
        /// <summary>
        /// A length measured on sprites (a text line pitch, say) turned into the current
        /// orientation the same way a sprite scale is.
        /// </summary>
        public static float GetFloatToMatchLowerRotation(float value, bool applyScaleRatio)
        {
            return GetScaleToMatchRotation(value, applyScaleRatio);
        }
        /// <summary>
        /// Vertical gap, in reference units, between sprites scaled with GetScaleToMatchRotation
        /// that were laid out Distance apart. In landscape this is Distance; in portrait it
        /// shrinks with the sprites.
        /// </summary>
        public static float GetVerticalBetweenObjects(float Distance)
        {
            return Distance * GetScaleToMatchRotation(1f) * Sengine.PixelScale / Sengine.ScreenRatio.Y;
        }
        /// <summary>
        /// A size given against the full portrait screen (768 x 1024) turned into the same share
        /// of the current reference screen. ScaleX / ScaleY choose the axes; ApplyScreenRatio
        /// also grows Y with the sprite height (ScreenRatioUpwardsMultiplier).
        /// </summary>
        public static Vector2 GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(Vector2 Size, bool ScaleX = true, bool ScaleY = true, bool ApplyScreenRatio = false)
        {
            Vector2 rtn = Size;
            if (ScaleX)
            {
                rtn.X *= Sengine.ReferenceScreenRes.X / Sengine.LandscapeReferenceRes.Y;
            }
            if (ScaleY)
            {
                rtn.Y *= Sengine.ReferenceScreenRes.Y / Sengine.LandscapeReferenceRes.X;
            }
            if (ApplyScreenRatio)
            {
                rtn.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            return rtn;
        }
    }
}
