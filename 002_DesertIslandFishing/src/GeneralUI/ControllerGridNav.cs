/*
 * Tracks a selection cursor over entries laid out row by row in a fixed number of columns, and
 * moves it in response to directional input. SetUp stores the grid size and parks the cursor at
 * -1, meaning nothing is selected. SelSelectedIndex places the cursor directly, and Navigate moves
 * it one step and reports whether anything changed. Each move keeps the row and column fields in
 * step with the index, so those fields are only meaningful after SelSelectedIndex or a move has
 * set them.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Buttons;
using System;

namespace DesertIslandFishing.GeneralUI
{
    class ControllerGridNav
    {
        int Columns;
        int TotalRows;
        int TotalEntries;
        int SelectedIndex;
        int CurrentRow;
        int CurrentColumn;
        EntryPoint entryPoint;
        public void SetUp(int _Columns, int _TotalEntries, EntryPoint entrypoint = EntryPoint.Top)
        {
            this.entryPoint = entrypoint;
            this.SelectedIndex = -1;
            this.Columns = _Columns;
            this.TotalEntries = _TotalEntries;
            // Only whole rows are counted, so a short last row is left out. For example, 7 entries
            // in 3 columns give 2, and the short row then has row number 2.
            this.TotalRows = (int)Math.Floor((float)TotalEntries / (float)Columns);
        }
        public int GetSelectedIndex()
        {
            return SelectedIndex;
        }
        public void SelSelectedIndex(int NewValue)
        {
            SelectedIndex = NewValue;
            // Row and column come from the flat index; for example, index 7 in 3 columns is row 2,
            // column 1.
            CurrentRow = NewValue / (Columns);
            CurrentColumn = SelectedIndex % Columns;
        }
        /// <summary>
        /// return true if value changes
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        public bool Navigate(DirectionPressed direction)
        {
            bool bChange = false;
            // From the unselected state, only Down with a top entry point enters the grid, at
            // index 0. Every other direction, and every direction with any other entry point,
            // returns false.
            if (SelectedIndex == -1)
            {
                if (this.entryPoint == EntryPoint.Top)
                {
                    if (direction == DirectionPressed.Down)
                    {
                        SelSelectedIndex(0);
                        bChange = true;
                    }
                }
            }
            else
            {
                if (direction == DirectionPressed.Down)
                {
                    // If there is no cell directly below but a short last row is below, Down
                    // jumps to the last entry. For example, with 3 columns and 7 entries, Down
                    // from index 5 goes to 6.
                    if (SelectedIndex + Columns < TotalEntries)
                    {
                        CurrentRow += 1;
                        SelectedIndex = SelectedIndex + Columns;
                        bChange = true;
                    }
                    else if(CurrentRow < this.TotalRows && TotalEntries % Columns != 0)
                    {
                        // The row and column are set from the new index after this jump.
                        SelSelectedIndex(TotalEntries - 1);
                        bChange = true;
                    }
                }
                if (direction == DirectionPressed.Left)
                {
                    // Left and Right stop at the edges of the row instead of wrapping to the
                    // neighbouring row, and Right also stops at the last entry of a short row.
                    if (CurrentColumn > 0)
                    {
                        SelectedIndex--;
                        CurrentColumn--;
                        bChange = true;
                    }
                }
                if (direction == DirectionPressed.Right)
                {
                    if (CurrentColumn < Columns - 1 && SelectedIndex < TotalEntries - 1)
                    {
                        CurrentColumn++;
                        SelectedIndex++;
                        bChange = true;
                    }
                }
                if (direction == DirectionPressed.Up)
                {
                    // With a top entry point, Up from the top row leaves the grid and returns to
                    // -1, so a later Down enters again at index 0.
                    if (CurrentRow > 0)
                    {
                        CurrentRow--;
                        SelectedIndex = SelectedIndex - Columns;
                        bChange = true;
                    }
                    else
                    {
                        if (entryPoint == EntryPoint.Top)
                        {
                            SelectedIndex = -1;
                            CurrentRow = -1;
                            bChange = true;
                        }
                    }
                }

            }
            return bChange;
        }
    }
}
