using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using System.Collections.Generic;
using TaldeVan;
using SEngine;
using DesertIslandFishing.PalmPilot.FreindDisplayManager.FriendDisplayManagerBlockBtn;

namespace DesertIslandFishing.PalmPilot.FreindDisplayManager
{
    /// <summary>
    /// Holds a table of rows that share one set of column widths, plus an optional strip of buttons
    /// under it. Callers add columns first, then rows, then call SetPositionsOnRotate to size the
    /// columns for the row count and lay each row out from them. Each frame, UpdateDisplayContainer
    /// reports which cell was pressed and UpdateDisplayContainerButtons reports the pressed button
    /// index. The remaining methods read or set checkbox, image and colour state by row and column.
    /// Row and column numbers are list indices, so any method taking a Row throws if the index is
    /// outside the rows added.
    /// </summary>
    class DisplayContainer
    {
        private List<RowContainer> rows; //where we'll store our rows of data.
        private ColumnData columndata;
        private TableColourData tablecolourdata;

        /// <summary>
        /// Null until SetUpTableColourData is called; without it the table has no button strip.
        /// </summary>
        public DisplayBlockBtnManager displayblockbtnmanager;

      

        public DisplayContainer(float TotalTableWidth, TableColourData _tablecolourdata, bool AutoPadToFill = true)
        {
            tablecolourdata = _tablecolourdata;
            columndata = new ColumnData(TotalTableWidth, AutoPadToFill);
            rows = new List<RowContainer>();
        }



        public int GetRowCount()
        {
            return rows.Count;
        }
        public void SetUpTableColourData(Vector3 Colour, float Width = 1024f)
        {
            displayblockbtnmanager = new DisplayBlockBtnManager(Colour, Width);
        }

        public void AddColoumn(float WidthAsPercent, bool ForceSquare = false)
        {
            columndata.AddColumn(WidthAsPercent, ForceSquare);
        }

        public void AddRow_callAFterSettingUpColumns(List<CellInfo> CellInfoByRow, string UIDToFindThisRow, bool IsHeading, Rectangle WhitePixelRect)
        {
            // Each row gets its position in the list as its index, so rows are numbered in the
            // order they are added. The columns must already exist, because the row reads them.
            rows.Add(new RowContainer(CellInfoByRow, UIDToFindThisRow, rows.Count, tablecolourdata, IsHeading, WhitePixelRect));
        }


        /// <summary>
        /// returns an int corresponding to the button that was pressed.
        /// </summary>
        /// <param name="player"></param>
        /// <param name="Offset"></param>
        /// <param name="DeltaTime"></param>
        /// <returns></returns>
        public int UpdateDisplayContainerButtons(Player player, Vector2 Offset, float DeltaTime, float BottomOfTableForButtons)
        {
            // Returns -1 when no button strip was set up. The strip is placed at the given bottom
            // Y, not offset from Offset.Y.
            if (displayblockbtnmanager != null)
            {
                return displayblockbtnmanager.UpdateDisplayBlockBtnManager(player, DeltaTime, new Vector2(Offset.X, BottomOfTableForButtons));
            }
            return -1;
        }

        public void UpdateDisplayContainer(Player player, Vector2 Offset, out int RowPressed, out int ColumnPressed)
        {
            // Every row is updated every frame, even after a press is found. If more than one row
            // reports a press in the same frame, the last one wins. The internal column is reset
            // after each capture so the next row starts from -1.
            int ColumnPressed_Internal = -1;
            ColumnPressed = -1;
            RowPressed = -1;

            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].UpdateRowContainer(player, Offset, ref ColumnPressed_Internal);
                if (ColumnPressed_Internal > -1)
                {
                    RowPressed = i;
                    ColumnPressed = ColumnPressed_Internal;
                    ColumnPressed_Internal = -1;
                }
            }
        }

        public void ToggleAllImagesForThisColumn(int Column, int ImageFrame)
        {
            for (int i = 0; i < rows.Count; i ++)
            {
                rows[i].ToggleAllImagesForThisColumn(Column, ImageFrame);
            }
        }
        /// <summary>
        /// Affects one row only, through the same row method the all-rows version uses.
        /// </summary>
        public void ToggleThisImagesForThisColumn(int Row, int Column, int ImageFrame)
        {
            rows[Row].ToggleAllImagesForThisColumn(Column, ImageFrame);

        }


        public void SetAllCheckBoxesForThisColumn(int Column, bool Checked)
        {
            for (int i = 0; i < rows.Count; i ++)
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
        /// Returns the row IDs in row order; the list is empty when nothing is checked or there are
        /// no rows.
        /// </summary>
        public List<string> GetUIDForAllCheckedEntries(int ColumnWithCheckBoxes)
        {
            List<string> ListOfChecked = new List<string>();
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i].GetThisCheckBoxState(ColumnWithCheckBoxes) == true)
                {
                    ListOfChecked.Add(rows[i].UIDForRow);
                }
            }
            return ListOfChecked;
        }
        public bool GetCheckBoxStateForThisColumn(int Row,int Column)
        {
            return rows[Row].GetThisCheckBoxState(Column);
        }

        public bool AreAnyBoxesCheckedInThisColumn(int Column)
        {
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i].GetThisCheckBoxState(Column) == true)
                {
                    return true;
                }
            }
            return false;
        }

        public string GetRowUID(int Row)
        {
            return rows[Row].UIDForRow;
        }

        public string GetCurrentDisplayString(int Row, int Column)
        {
            return rows[Row].GetCurrentDisplayString(Column);
        }


        public void DrawDisplayContainer(Vector2 Offset, float BottomOfTableForButtons)
        {
            for (int i = 0; i < rows.Count; i ++)
            {
                // Rows draw in index order, so later rows are drawn over earlier ones where they
                // overlap.
                rows[i].DrawRowContainer(Offset, AssetContainer.SpriteSheet, AssetContainer.springFont, AssetContainer.pointspritebatch);
            }

            if (displayblockbtnmanager != null)
            {
                displayblockbtnmanager.DrawDisplayBlockBtnManager(new Vector2(Offset.X, BottomOfTableForButtons));
            }
        }
        public Vector2 GetBuffer()
        {
            return columndata.GetBuffer();
        }
        public void SetPositionsOnRotate()
        {
            // The column data is sized for the row count first, because each row then positions
            // its cells from that shared column data.
            this.columndata.SetPositionsOnRotate(this.rows.Count);

            for (int i = 0; i < this.rows.Count; i++)
            {
                this.rows[i].SetPositionsOnRotate(this.columndata);
            }
            if (displayblockbtnmanager != null)
            {
                this.displayblockbtnmanager.SetPocitionsOnRotate();
            }
        }

    }
}
