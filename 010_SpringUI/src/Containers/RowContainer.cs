/*
 * Holds the cells of one table row and forwards per-column calls to them by index. Update reports
 * which cell took a released tap through a ref, so a container can scan many rows into one value.
 * Draw and SetPositionsOnRotate walk all cells; the latter takes each cell's size and centre from
 * ColumnData, using the column and this row's index.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using Spring.UI.Cell;
using Spring.UI.Colour;

namespace Spring.UI.Containers
{
    /// <summary>
    /// One table row; cells are built in column order, so a column index is the cell's index.
    /// </summary>
    internal class RowContainer
    {
        /// <summary>
        /// The key the builder gave this row, such as an account id or the heading key, used to
        /// find the row again.
        /// </summary>
        public string UIDForRow;

        /// <summary>
        /// Passed to ColumnData to place the row, and to each cell for its alternate-row shading.
        /// </summary>
        int RowIndex;
        List<TableCell> Cells;

        public RowContainer(List<CellInfo> CellInfoByRow, string UIDToFindThisRow, int _RowIndex, TableColourData tablecolourdata, bool IsHeading, Rectangle WhitePixelRect)
        {
            UIDForRow = UIDToFindThisRow;
            RowIndex = _RowIndex;
            Cells = new List<TableCell>();
            for (int i = 0; i < CellInfoByRow.Count; i++)
            {
                Cells.Add(new TableCell(CellInfoByRow[i], IsHeading, RowIndex, i, tablecolourdata, WhitePixelRect));
            }
        }

        /// <summary>
        /// If several cells report a press the last one wins; CellIndexPressed is left unchanged
        /// when none are pressed.
        /// </summary>
        public void UpdateRowContainer(Player player, Vector2 Offset, ref int CellIndexPressed)
        {
            for (int i = 0; i < Cells.Count; i++)
            {
                if (Cells[i].UpdateCell(player, Offset))
                    CellIndexPressed = i;
            }
        }

        /// <summary>
        /// Column must be a valid cell index here, or the list access throws.
        /// </summary>
        public void ToggleAllImagesForThisColumn(int Column, int ImageFrame)
        {
            Cells[Column].ToggleImage(ImageFrame);
        }

        public void SetColoursForThisCell(int Column, Vector3 Clr)
        {
            Cells[Column].SetAllColours(Clr);
        }

        public void SetThisCheckBox(int Column, bool IsChecked)
        {
            Cells[Column].SetCheckBox(IsChecked);
        }

        public bool GetThisCheckBoxState(int Column)
        {
            // A column past the end, or a cell with no check box, reads as unticked.
            return Column < Cells.Count && Cells[Column].GetCheckBoxState();
        }

        public string GetCurrentDisplayString(int Column)
        {
            return Cells[Column].GetCurrentDisplayString();
        }

        public float GetTop()
        {
            // The row extent comes from the first cell; an empty row reports 0 for both edges.
            return Cells.Count > 0 ? Cells[0].GetTop() : 0f;
        }

        public float GetBottom()
        {
            return Cells.Count > 0 ? Cells[0].GetBottom() : 0f;
        }

        public void DrawRowContainer(Vector2 Offset, Texture2D SpriteSheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            for (int i = 0; i < Cells.Count; i++)
            {
                Cells[i].DrawCell(Offset, SpriteSheet, springfont, spritebatch);
            }
        }

        public void SetPositionsOnRotate(ColumnData columndata)
        {
            for (int i = 0; i < Cells.Count; i++)
            {
                Cells[i].SetPositionsOnRotate(columndata.GetVScale(i), columndata.GetCenterPoint(i, RowIndex));
            }
        }
    }
}
