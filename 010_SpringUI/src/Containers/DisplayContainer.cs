using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.DragHandlers;
using SEngine.Player;
using Spring.UI.Cell;
using Spring.UI.Colour;

namespace Spring.UI.Containers
{
    /// <summary>
    /// A table of rows and columns that scrolls vertically inside its drag zone, with an optional
    /// bar of buttons below it. Columns must be added before rows.
    /// </summary>
    public class DisplayContainer
    {
        List<RowContainer> rows;
        ColumnData columndata;
        TableColourData tablecolourdata;
        SpringDrag_ZoneManager dragHandler;

        internal DisplayBlockBtnManager displayblockbtnmanager;

        /// <summary>
        /// The drag zone is in screen units: a drag that starts inside it scrolls the table, and
        /// rows outside it are not drawn. CentreOnScreen places the table in the middle of the
        /// reference screen; otherwise it starts at the draw offset.
        /// </summary>
        public DisplayContainer(float TotalTableWidth, TableColourData _tablecolourdata, Vector2 TopLeftOfDragZone, Vector2 DragZone, bool CentreOnScreen = false)
        {
            tablecolourdata = _tablecolourdata;
            columndata = new ColumnData(TotalTableWidth, true, CentreOnScreen);
            rows = new List<RowContainer>();
            dragHandler = new SpringDrag_ZoneManager(0, TopLeftOfDragZone, DragZone, true);
        }

        public int GetRowCount()
        {
            return rows.Count;
        }

        public TableColourData GetTableColourData()
        {
            return tablecolourdata;
        }

        internal void SetUpTableColourData(Vector3 Colour, Rectangle WhitePixelRect, float Width = 1024f)
        {
            displayblockbtnmanager = new DisplayBlockBtnManager(Colour, WhitePixelRect, Width);
        }

        public void AddColoumn(float WidthAsPercent, bool ForceSquare = false)
        {
            columndata.AddColumn(WidthAsPercent, ForceSquare);
        }

        public void AddRow_callAFterSettingUpColumns(List<CellInfo> CellInfoByRow, string UIDToFindThisRow, bool IsHeading, Rectangle WhitePixelRect)
        {
            rows.Add(new RowContainer(CellInfoByRow, UIDToFindThisRow, rows.Count, tablecolourdata, IsHeading, WhitePixelRect));
        }

        /// <summary>
        /// Index of the pressed button of the bottom bar, or -1.
        /// </summary>
        public int UpdateDisplayContainerButtons(Player player, Vector2 Offset, float DeltaTime, float BottomOfTableForButtons)
        {
            if (displayblockbtnmanager != null)
            {
                return displayblockbtnmanager.UpdateDisplayBlockBtnManager(player, DeltaTime, new Vector2(Offset.X, BottomOfTableForButtons));
            }
            return -1;
        }

        /// <summary>
        /// Scrolls the table and reports the row and column of a released tap, or -1 for both.
        /// No press is reported while the table is being dragged, nor for rows scrolled out of
        /// the drag zone. When several rows report presses, the last one wins.
        /// </summary>
        public void UpdateDisplayContainer(Player player, float DeltaTime, Vector2 Offset, out int RowPressed, out int ColumnPressed)
        {
            RowPressed = -1;
            ColumnPressed = -1;

            dragHandler.UpdateSpringDrag_ZoneManager(player.touchinput, 100);
            if (dragHandler.IsDragging)
            {
                return;
            }

            Offset += dragHandler.CurrentOffset;
            int ColumnPressed_Internal = -1;
            for (int i = 0; i < rows.Count; i++)
            {
                if (!IsRowInDragZone(i, Offset))
                {
                    continue;
                }
                rows[i].UpdateRowContainer(player, Offset, ref ColumnPressed_Internal);
                if (ColumnPressed_Internal > -1)
                {
                    RowPressed = i;
                    ColumnPressed = ColumnPressed_Internal;
                    ColumnPressed_Internal = -1;
                }
            }
        }

        bool IsRowInDragZone(int Row, Vector2 Offset)
        {
            float top = dragHandler.GetTopLeftOfDragZone().Y;
            return rows[Row].GetBottom() + Offset.Y > top && rows[Row].GetTop() + Offset.Y < top + dragHandler.SizeOfZone.Y;
        }

        public void ToggleAllImagesForThisColumn(int Column, int ImageFrame)
        {
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].ToggleAllImagesForThisColumn(Column, ImageFrame);
            }
        }

        public void ToggleThisImagesForThisColumn(int Row, int Column, int ImageFrame)
        {
            rows[Row].ToggleAllImagesForThisColumn(Column, ImageFrame);
        }

        public void SetAllCheckBoxesForThisColumn(int Column, bool Checked)
        {
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].SetThisCheckBox(Column, Checked);
            }
        }

        public void SetCheckBoxForThisColumn(int Row, int Column, bool Checked)
        {
            rows[Row].SetThisCheckBox(Column, Checked);
        }

        public void SetColoursForThisCell(int Row, int Column, Vector3 Clr)
        {
            rows[Row].SetColoursForThisCell(Column, Clr);
        }

        /// <summary>
        /// Row UIDs of the ticked rows in row order; empty when nothing is ticked.
        /// </summary>
        public List<string> GetUIDForAllCheckedEntries(int ColumnWithCheckBoxes)
        {
            List<string> ListOfChecked = new List<string>();
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i].GetThisCheckBoxState(ColumnWithCheckBoxes))
                {
                    ListOfChecked.Add(rows[i].UIDForRow);
                }
            }
            return ListOfChecked;
        }

        public int GetRowsChecked(int Column)
        {
            return GetUIDForAllCheckedEntries(Column).Count;
        }

        public bool GetCheckBoxStateForThisColumn(int Row, int Column)
        {
            return rows[Row].GetThisCheckBoxState(Column);
        }

        public bool AreAnyBoxesCheckedInThisColumn(int Column)
        {
            return GetRowsChecked(Column) > 0;
        }

        public string GetRowUID(int Row)
        {
            return rows[Row].UIDForRow;
        }

        public string GetCurrentDisplayString(int Row, int Column)
        {
            return rows[Row].GetCurrentDisplayString(Column);
        }

        public void DrawDisplayContainer(Vector2 Offset, float BottomOfTableForButtons, Texture2D SpriteSheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            Vector2 ScrolledOffset = Offset + dragHandler.CurrentOffset;
            for (int i = 0; i < rows.Count; i++)
            {
                if (IsRowInDragZone(i, ScrolledOffset))
                {
                    rows[i].DrawRowContainer(ScrolledOffset, SpriteSheet, springfont, spritebatch);
                }
            }

            if (displayblockbtnmanager != null)
            {
                displayblockbtnmanager.DrawDisplayBlockBtnManager(new Vector2(Offset.X, BottomOfTableForButtons), SpriteSheet, springfont, spritebatch);
            }
        }

        public Vector2 GetBuffer()
        {
            return columndata.GetBuffer();
        }

        /// <summary>
        /// Lays the table out for the current orientation; a table taller than its drag zone may
        /// be scrolled up by the difference.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            columndata.SetPositionsOnRotate(rows.Count);
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].SetPositionsOnRotate(columndata);
            }
            if (displayblockbtnmanager != null)
            {
                displayblockbtnmanager.SetPositionsOnRotate();
            }

            float overflow = columndata.GetHeightOfRows(rows.Count) - dragHandler.SizeOfZone.Y;
            dragHandler.OverWriteMinMax(overflow > 0 ? -overflow : 0, 0);
        }
    }
}
