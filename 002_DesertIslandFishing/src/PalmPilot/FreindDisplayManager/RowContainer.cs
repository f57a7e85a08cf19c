/*
 * Holds one table row as a list of Cells, found by UIDForRow. The position of a cell in the list
 * is its column index. The row passes updates, drawing and column-addressed changes through to its
 * cells. SetPositionsOnRotate reads the row's sizes and centres from a ColumnData that has already
 * been laid out.
 */
using System;
using System.Collections.Generic;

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
    class RowContainer
    {
        public String UIDForRow;

        int RowIndex;
        Vector2 RowOrigin;
        List<Cell> Cells;

        bool IsHeading;

        public RowContainer(List<CellInfo> CellInfoByRow, String UIDToFindThisRow, int _RowIndex, TableColourData tablecolourdata, bool _IsHeading, Rectangle WhitePixelRect)
        {
            this.UIDForRow = UIDToFindThisRow;

            this.RowIndex = _RowIndex;
            this.IsHeading = _IsHeading;

            this.Cells = new List<Cell>();

            for (int i = 0; i < CellInfoByRow.Count; i++)
            {
                Cell celltoadd = new Cell(CellInfoByRow[i], this.IsHeading, this.RowIndex, i, tablecolourdata, WhitePixelRect);
                this.Cells.Add(celltoadd);
            }

        }

        /// <summary>
        /// When several cells report a tap, the highest index wins. If none is tapped,
        /// CellIndexPressed keeps the caller's value, so that value marks "no press".
        /// </summary>
        public void UpdateRowContainer(Player player, Vector2 Offset, ref int CellIndexPressed)
        {
            for (int i = 0; i < this.Cells.Count; i++)
            {
                if (this.Cells[i].UpdateCell(player, Offset))
                    CellIndexPressed = i;
            }
            
        }


        /// <summary>
        /// Column must be a valid index into Cells, or the list indexer throws. The same holds for
        /// the other column-addressed methods.
        /// </summary>
        public void ToggleAllImagesForThisColumn(int Column, int ImageFrame)
        {
            this.Cells[Column].ToggleImage(ImageFrame);
        }

        public void SetColoursForThisCell(int Column, Vector3 Clr)
        {
            this.Cells[Column].SetAllColours(Clr);
        }

        public void SetThisCheckBox(int Column, bool IsChecked)
        {
            this.Cells[Column].SetCheckBox(IsChecked);
        }

        public bool GetThisCheckBoxState(int Column)
        {
            return this.Cells[Column].GetCheckBoxState();
        }

        public String GetCurrentDisplayString(int Column)
        {
            return this.Cells[Column].GetCurrentDisplayString();
        }

        public void DrawRowContainer(Vector2 Offset, Texture2D SpriteSheet, SEngine.SpringFont pixelfont, SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < this.Cells.Count; i++)
            {
                this.Cells[i].DrawCell(Offset, SpriteSheet, pixelfont, pointspritebatch);
            }
        }

        /// <summary>
        /// ColumnData must have at least as many columns as this row has cells. Its
        /// SetPositionsOnRotate must already have run with more than RowIndex rows.
        /// </summary>
        public void SetPositionsOnRotate(ColumnData columndata)
        {
            for (int i = 0; i < this.Cells.Count; i++)
            {
                this.Cells[i].SetPositionsOnRotate(columndata.GetVScale(i), columndata.GetCenterPoint(i, this.RowIndex));
            }
        }
    }


}
