using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace Spring.UI.Containers
{
    /// <summary>
    /// Lays out column widths and centres and row centres for a table. SetPositionsOnRotate must
    /// run before GetVScale or GetCenterPoint.
    /// </summary>
    internal class ColumnData
    {
        List<ColumnEntry> columnentries;

        float TotalWidthOfTable;
        bool AutoPadToFill;
        bool CentreOnScreen;

        const float HorizontalBuffer_Normal = 5;
        const float VerticalBuffer_Normal = 5;
        const float YScale_Expanded = 40;

        List<float> VScalesX;
        List<float> YCentrePoints;
        List<float> XCentrePoints;

        float YScale;
        float VerticalBuffer;

        public ColumnData(float WidthOfTable, bool _AutoPadToFill, bool _CentreOnScreen)
        {
            TotalWidthOfTable = WidthOfTable;
            AutoPadToFill = _AutoPadToFill;
            CentreOnScreen = _CentreOnScreen;
            columnentries = new List<ColumnEntry>();
        }

        public void AddColumn(float WidthAsPercent, bool ForceSquare)
        {
            columnentries.Add(new ColumnEntry(WidthAsPercent, ForceSquare));
        }

        public Vector2 GetBuffer()
        {
            return OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(HorizontalBuffer_Normal, VerticalBuffer_Normal), true, true, true);
        }

        /// <summary>
        /// Height of the given number of rows including the gaps between them.
        /// </summary>
        public float GetHeightOfRows(int TotalRows)
        {
            return (YScale + VerticalBuffer) * TotalRows;
        }

        public void SetPositionsOnRotate(int TotalRows)
        {
            int ForcedSquares = 0;
            for (int i = 0; i < columnentries.Count; i++)
            {
                if (columnentries[i].ForceSquare)
                    ForcedSquares++;
            }

            Vector2 Buffer = GetBuffer();
            YScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(200, YScale_Expanded), true, true, true).Y;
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

            // Square widths depend on the orientation, so the columns are rebuilt on every call.
            int ForcedSquaresRemaining = ForcedSquares;
            XCentrePoints = new List<float>();
            VScalesX = new List<float>();
            float ThisX = 0f;
            // A centred table sits in the middle of the reference screen; otherwise it starts at 0.
            float Shift = CentreOnScreen ? (Sengine.ReferenceScreenRes.X - TotalWidthOfTable) * 0.5f : 0f;
            for (int j = 0; j < columnentries.Count; j++)
            {
                float VScaleWidth;
                XCentrePoints.Add(Shift + columnentries[j].GetCentrePoint(TotalWidthOfTable, ref ThisX, j == columnentries.Count - 1, AutoPadToFill, out VScaleWidth, ref ForcedSquaresRemaining, j, columnentries.Count, XWidthOfOneSquare));
                // Each column is narrowed by the buffer so neighbouring cells leave a gap.
                VScalesX.Add(VScaleWidth - Buffer.X);
            }

            VerticalBuffer = Buffer.Y;
            YCentrePoints = new List<float>();
            for (int j = 0; j < TotalRows; j++)
            {
                YCentrePoints.Add((YScale + VerticalBuffer) * j + YScale * 0.5f);
            }
        }

        public Vector2 GetVScale(int Index)
        {
            return new Vector2(VScalesX[Index], YScale);
        }

        public Vector2 GetCenterPoint(int XIndex, int YIndex)
        {
            return new Vector2(XCentrePoints[XIndex], YCentrePoints[YIndex]);
        }
    }

    internal class ColumnEntry
    {
        public float WidthAsPercent;
        public bool ForceSquare;

        public ColumnEntry(float _WidthAsPercent, bool _ForceSquare)
        {
            WidthAsPercent = _WidthAsPercent * 0.01f;
            ForceSquare = _ForceSquare;
        }

        /// <summary>
        /// Advances ThisX by this column's width and returns its centre. With auto-pad, once only
        /// forced squares remain after this entry, this column takes what is left of the table
        /// minus the room those squares need.
        /// </summary>
        public float GetCentrePoint(float WholeLength, ref float ThisX, bool IsLastEntry, bool AutoPad, out float VScaleWidth, ref int ForcedSquaresRemaining, int ThisIndex, int TotalEntries, float XWidthOfOneSquare)
        {
            float Width = XWidthOfOneSquare;
            if (ForceSquare)
            {
                ForcedSquaresRemaining--;
            }
            else
            {
                Width = WidthAsPercent * WholeLength;
                if (AutoPad)
                {
                    if (TotalEntries - ThisIndex <= ForcedSquaresRemaining + 1)
                    {
                        Width = WholeLength - (ThisX + XWidthOfOneSquare * ForcedSquaresRemaining);
                    }
                    else if (IsLastEntry)
                    {
                        Width = WholeLength - ThisX;
                    }
                }
            }
            VScaleWidth = Width;

            float centre = ThisX + Width * 0.5f;
            ThisX += Width;
            return centre;
        }
    }
}
