/*
 * Holds one uppercased line of comparison text whose colour is fixed at construction from two
 * flags: green for a higher statistic, grey for a tie, red otherwise. Drawing adds the caller's
 * offset to its location. SetPositionsOnRotate places the line by its index in the list.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.Options.CloudSave.ComapreContents
{
    class TextEntry:GameObject
    {
        string TextToDraw;

        public TextEntry(string WriteThis, bool IsHigherStat, bool IsDraw)
        {
            TextToDraw = WriteThis.ToUpper();

            // A tie wins over the higher flag. If both flags are false, the stat is lower and the
            // line is red.
            if (IsHigherStat && !IsDraw)
            {
                SetAllColours(.1f, .5f, .1f);
            }
            else  if (IsDraw)
            {
                SetAllColours(.1f, .1f, .1f);
            }

            else
            {
                SetAllColours(.5f, .1f, .1f);
            }
        }

        public void UpdateTextEntry()
        {

        }

        public void DrawTextEntry(Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(TextToDraw, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
        }

        public void SetPositionsOnRotate(int X)
        {
            scale = OrientationMath.GetScaleToMatchRotation(3, false);
            vLocation.Y = OrientationMath.GetVerticalBetweenObjects(160f);
            // Each index adds a quarter of the base height. With a base of 100, index 0 sits at
            // 100 and index 2 at 100 + 100 × 0.25 × 2 = 150.
            vLocation.Y += vLocation.Y * .25f * X;
        }
    }
}
