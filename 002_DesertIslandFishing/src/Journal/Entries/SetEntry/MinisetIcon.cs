/*
 * A small category icon for one fish in a set, dimmed to 30% alpha when that fish isn't held.
 * SetPositionsOnRotate resets its scale from a base of 1. In portrait it shrinks by the portrait
 * multiplier; in landscape it is scaled by the Steam factor.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.Journal.Entries.SetEntry
{
    class MinisetIcon : GameObject
    {
        public MinisetIcon(masterFishCategory mastercat, bool IsHeld)
        {
            DrawRect = FishCategories.GetMicroIconRectangle(mastercat);

            SetDrawOriginToCentre();

            if (!IsHeld)
            {
                this.SetAlpha(0.3f);
            }
        }


        public void DrawMinisetIcon(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
        }

        public void SetPositionsOnRotate()
        {
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(1.0f);

            if (!Orientation.IsLandscape)
            {
                scale = scale * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
            else
            {
                scale = scale * FlagSettings.ScaleFactorForSteam;
            }
        }
    }
}
