/*
 * Computes table layout. Column widths and X centres come from percentages of a table width, and
 * rows are spaced from a fixed cell height plus a gap. Columns are registered with AddColumn
 * before SetPositionsOnRotate runs. SetPositionsOnRotate fills the lists that GetVScale and
 * GetCenterPoint read, and each ColumnEntry advances a shared running X as it is placed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using SEngine.Rendering;
using SEngine;

namespace DesertIslandFishing.PalmPilot.FreindDisplayManager
{
    class ColumnData
    {
        List<ColumnEntry> columnentries;

        float TotalWidthOfTable;

        float TotalPercent;

        bool AutoPadToFill;

        const float HorizontalBuffer_Normal = 5;
        const float VerticalBuffer_Normal = 5;

        const float YScale_Expanded = 40;

        List<float> VScalesX;
        List<float> YCentrePoints;
        List<float> XCentrePoints;

        float YScale;

        float VerticalBuffer;
        float HorizontalBuffer;

        public ColumnData(float WIdthOfTable, bool _AutoPadToFill)
        {
            TotalWidthOfTable = WIdthOfTable;
            AutoPadToFill = _AutoPadToFill;
            columnentries = new List<ColumnEntry>();
        }

        public void AddColumn(float WidthAsPercent, bool ForceSquare)
        {   
            TotalPercent += WidthAsPercent;
            columnentries.Add(new ColumnEntry(WidthAsPercent, ForceSquare));
        }

        public Vector2 GetBuffer()
        {
            return OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(HorizontalBuffer_Normal, VerticalBuffer_Normal), true, true, true);
        }

        /// <summary>
        /// Buffer, row height and square width are all converted for the current orientation.
        /// Portrait also widens the square and the horizontal gap by the portrait multiplier.
        /// </summary>
        public void SetPositionsOnRotate(int TotalRows)
        {
            int ForcedSquares = 0;
            for (int i = 0; i < columnentries.Count; i++)
            {
                if (columnentries[i].ForceSquare)
                    ForcedSquares++;
            }

            Vector2 Buffer = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(HorizontalBuffer_Normal, VerticalBuffer_Normal), true, true, true);
            this.YScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(200, YScale_Expanded), true, true, true).Y;

            float XWidthOfOneSquare = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(40, 40), true, true, true).X;

            if (Orientation.IsLandscape)
            {
                Buffer.X *= Sengine.ScreenRationReductionMultiplier.Y;
            }
            else
            {
                XWidthOfOneSquare *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

                Buffer.X *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;    
            }

            // X layout is built on the first call and rebuilt on later calls only when forced
            // squares exist. Otherwise column positions from the first call are kept across
            // rotations.
            if ((XCentrePoints == null) || (ForcedSquares > 0))
            {
                int ForcedSquaresRemaining = ForcedSquares;

                
                XCentrePoints = new List<float>();
                VScalesX = new List<float>();

                float ThisX = 0f;

                for (int j = 0; j < columnentries.Count; j++)
                {
                    float VScaleWith;
                    XCentrePoints.Add(columnentries[j].GetCentrePoint(this.TotalWidthOfTable, ref ThisX, j == columnentries.Count - 1, this.AutoPadToFill, out VScaleWith, ref ForcedSquaresRemaining, j, columnentries.Count, XWidthOfOneSquare));
                    // Each column's drawn width is reduced by the horizontal buffer so
                    // neighbouring cells show a gap. Centres are not moved.
                    VScaleWith -= Buffer.X;
                    VScalesX.Add(VScaleWith);
                }
            }
            this.HorizontalBuffer = Buffer.X;
            this.VerticalBuffer = Buffer.Y;
            this.YCentrePoints = new List<float>();

            // Row j's centre is (YScale + VerticalBuffer) * j + YScale / 2. With height 40 and gap
            // 5, rows sit at 20, 65 and 110.
            for (int j = 0; j < TotalRows; j++)
            {
                float YCentre = (this.YScale + this.VerticalBuffer) * (float)j;
                YCentre += this.YScale * 0.5f;

                this.YCentrePoints.Add(YCentre);
            }
        }

        public Vector2 GetVScale(int Index)
        {
            return new Vector2(this.VScalesX[Index], this.YScale);
        }

        public Vector2 GetCenterPoint(int XIndex, int YIndex)
        {
            return new Vector2(XCentrePoints[XIndex], YCentrePoints[YIndex]);
        }
    }

    class ColumnEntry
    {
        public float WidthAsPercent;
        float Width;

        public bool ForceSquare;

        public ColumnEntry(float _WidthAsPercent, bool _ForceSquare)
        {
            // A percentage of 25 is stored as 0.25.
            this.WidthAsPercent = _WidthAsPercent * 0.01f;

            this.ForceSquare = _ForceSquare;

        }


        /// <summary>
        /// Places one column starting at ThisX and advances ThisX by its width. Forced squares take
        /// the square width. Other columns take their share of WholeLength, unless auto-padding
        /// makes them fill the space.
        /// </summary>
        public float GetCentrePoint(float WholeLength, ref float ThisX, bool IsLastEntry, bool AutoPad, out float VScaleWith, ref int ForcedSquaresRemaining, int ThisIndex, int TotalEntries, float XWidthOfOneSquare)
        {
            float Width = XWidthOfOneSquare;

            if (ForceSquare)
            {
                VScaleWith = XWidthOfOneSquare;
                ForcedSquaresRemaining--;
            }
            else
            {
                Width = WidthAsPercent * WholeLength;
                if (AutoPad)
                {
                    // This case is the last non-square column: it fills up to the room still
                    // needed for the remaining squares. With width 800, columns of 50%, 30% and
                    // one square of 40, the widths are 400, then 800 - (400 + 40) = 360, then 40.
                    if (TotalEntries - ThisIndex <= (ForcedSquaresRemaining + 1))
                    {
                        Width = WholeLength - (ThisX + (float)(XWidthOfOneSquare * ForcedSquaresRemaining));
                    }
                    else if (IsLastEntry)
                    {
                        Width = WholeLength - ThisX;
                    }
                }

                VScaleWith = Width;
            }
   
            float centre = ThisX + Width * 0.5f;
            ThisX += Width;

            // The table is centred in a 1024-wide space. With width 800, every centre moves right
            // by 112, so the centres above return 312, 692 and 892.
            return centre + (1024 - WholeLength) *0.5f;
        }

        public Vector2 GetVScale()
        {
            return OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(this.Width, 40f), true, true, true);
        }


    }


}
