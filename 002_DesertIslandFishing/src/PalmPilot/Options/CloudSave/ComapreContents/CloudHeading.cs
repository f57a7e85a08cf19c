/*
 * Draws an uppercased heading in black, using localized text 2060 for the cloud player and text
 * 2061 otherwise. The heading appears at its own location plus the caller's offset.
 * SetPositionsOnRotate sets its vertical place and scale from the orientation helpers, so it has
 * to run before the first draw gives a placed result.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.GeneralUI;
using SEngine.Rendering;
using SEngine.Localization;

namespace DesertIslandFishing.PalmPilot.Options.CloudSave.ComapreContents
{
    class CloudHeading:GameObject
    {
        GameObject TextObject;
        string TextTowrite;

        public CloudHeading(bool IsCloudPlayer)
        {
            if (IsCloudPlayer)
            {
                this.TextTowrite = Localization.GetText(2060).ToUpper();
            }
            else
            {
                this.TextTowrite = Localization.GetText(2061).ToUpper();
            }

            SetAllColours(0,0,0);
        }

        public void DrawCloudHeading(Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(TextTowrite, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
        }

        public void SetPositionsOnRotate()
        {
            vLocation.Y = OrientationMath.GetVerticalBetweenObjects(40f);

            scale = OrientationMath.GetScaleToMatchRotation(4,false);
            // Unlike TextEntry, the heading scale is also multiplied by the engine's portrait
            // width multiplier.
            scale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
        }
    }
}
