/*
 * Draws the remaining-points line in black with a drop shadow. While points remain it shows the
 * uppercased localized prefix followed by the count; otherwise it shows the all-assigned text.
 * Both strings are built once in the constructor, and the count comes from the argument on each
 * draw.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;

namespace DesertIslandFishing.LevelUp.PointsToSpend
{
    class TextManager : GameObject
    {
        string Text;
        int PointsLeftValue;
        string Text_AllAssigned;

        public TextManager(int Points)
        {
            Text = Localization.GetText(1455).ToUpper() + ": ";
            Text_AllAssigned = Localization.GetText(1454).ToUpper();
            PointsLeftValue = Points;
        }
        public void UpdateTextManager(int PointsLeftToAssign)
        {

        }
        public void DrawTextManager(int PointsLeftToAssign, Vector2 Offset)
        {
            string WhatToPrint=Text_AllAssigned;
            // Zero and negative counts both show the all-assigned text.
            if (PointsLeftToAssign > 0)
            {
                WhatToPrint = Text + PointsLeftToAssign;
            }
            TextFunctions.DrawTextWithDropShadow(WhatToPrint, scale, vLocation + Offset, GetColour(),
                fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }
        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(5f, false);
            if (Orientation.IsLandscape == true)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }
            // The colour is set here rather than in the constructor, so it is reapplied on every
            // orientation change.
            this.SetAllColours(0f, 0f, 0f);
        }
    }
}
