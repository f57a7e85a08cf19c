/*
 * Tracks a controller selection over a flat list of icons laid out in rows, turning menu direction
 * presses into an index to deselect and an index to select. SetPositionsOnROtate stores the row
 * width and the size of the full rows. UpdateControllerGridMatrix reads held directions through a
 * ButtonRepeater and passes the result to UpdateFromExternalCycler, which callers can also drive
 * directly. Callers get -1 for "no change", and get a direction whenever a move would leave the
 * grid. A remembered index lets Up undo the previous Down exactly, even after Down jumped to a
 * short last row.
 */
using Microsoft.Xna.Framework;
using SEngine.Buttons;

namespace DesertIslandFishing.GeneralUI
{
    //used for selecting grid of icons via controller
    class ControllerGirdMatrix
    {
        /// <summary>
        /// Owned by this matrix and advanced only by UpdateControllerGridMatrix.
        /// </summary>
        ButtonRepeater repeater;

        /// <summary>
        /// Written only by SetPositionsOnROtate, together with TotalBeforeEndRow, so that method
        /// must run before Up and Down follow the real layout; until then both are 0.
        /// </summary>
        int CountPerRow;
        /// <summary>
        /// Index into the icon list, or -1 before anything has been selected.
        /// </summary>
        int Selected;

        /// <summary>
        /// Index held just before the last Down move, or -1. Up uses it to return exactly where
        /// Down came from; Left and Right clear it.
        /// </summary>
        int PreviousRow;
        /// <summary>
        /// Count of icons in full rows, e.g. 8 icons at 3 per row gives 6.
        /// </summary>
        int TotalBeforeEndRow;

        public ControllerGirdMatrix()
        {
            Selected = -1; repeater = new ButtonRepeater();
            PreviousRow = -1;
        }

        /// <summary>
        /// No deselect index is produced here, so the caller must pass a valid index and clear the
        /// old icon's highlight itself.
        /// </summary>
        public void ForceSeectThisEntry(int IndexFromAll)
        {
            Selected = IndexFromAll;
        }

        /// <summary>
        /// The three outs are reset to -1, -1 and None on every call, so a frame with no press, or
        /// with a blocked move, reports nothing to change.
        /// </summary>
        public void UpdateFromExternalCycler(DirectionPressed directionpressed, bool SomethingPressed, out int NewSelected, out int DeselectThis, int IconGrid_Count,out DirectionPressed directionpressedAtLimit)
        {
            NewSelected = -1;
            DeselectThis = -1;
            directionpressedAtLimit = DirectionPressed.None;
            if (SomethingPressed)
            {
                if (directionpressed == DirectionPressed.Right)
                {
                    //right
                    if (Selected < IconGrid_Count - 1)
                    {
                        // Right stops only at the last index, not at the row end, so it wraps:
                        // with 3 per row, Right from 2 goes to 3.
                        DeselectThis = Selected;
                        Selected += 1;
                        PreviousRow = -1;
                        NewSelected = Selected;
                    }
                    else
                    {
                        directionpressedAtLimit = DirectionPressed.Right;
                    }
                }
                else if (directionpressed == DirectionPressed.Left)
                {
                    //left
                    if (Selected > 0)
                    {
                        // Left wraps back up a row in the same way and stops at index 0.
                        DeselectThis = Selected;
                        Selected -= 1;
                        NewSelected = Selected;
                        PreviousRow = -1;
                    }
                    else
                    {
                        directionpressedAtLimit = DirectionPressed.Left;
                    }
                }
                else if (directionpressed == DirectionPressed.Up)
                {
                    //up
                    if (Selected >= CountPerRow)
                    {
                        // Reached only below the first row; any index under CountPerRow reports Up
                        // as the limit instead.
                        DeselectThis = Selected;
                        // Example with 8 icons at 3 per row: Down from 5 jumped to 7 and stored 5,
                        // so Up returns to 5 where plain subtraction would give 4. Clearing it
                        // after use makes the next Up step a whole row.
                        if (PreviousRow > -1)
                        {
                            Selected = PreviousRow;
                            PreviousRow = -1;
                        }
                        else
                            Selected -= CountPerRow;
                        NewSelected = Selected;
                    }
                    else
                    {
                        directionpressedAtLimit = DirectionPressed.Up;
                    }
                }
                else if (directionpressed == DirectionPressed.Down)
                {
                    //down
                    if (Selected + CountPerRow < IconGrid_Count)
                    {
                        // Example with 8 icons at 3 per row: Down from 4 goes to 7 and remembers
                        // 4.
                        DeselectThis = Selected;
                        PreviousRow = Selected;
                        Selected += CountPerRow;
                        NewSelected = Selected;
                    }
                    else
                    {
                        // Example: 8 icons, 3 per row. TotalBeforeEndRow is 6, so 8 % 6 gives 2
                        // icons in the last row. Down from index 5 jumps to index 7 instead of
                        // stopping. From the last row, or with a full last row (the modulo is 0),
                        // Down stops at the limit.
                        int NumberInLastRow = 0;
                        // Fewer icons than one row leaves TotalBeforeEndRow at 0, and this guard
                        // keeps the modulo from dividing by zero.
                        if (TotalBeforeEndRow > 0)
                        {
                            NumberInLastRow = (int)IconGrid_Count % TotalBeforeEndRow;
                        }


                        // Only rows above the last row may jump, and the jump always lands on the
                        // final icon, whatever its column.
                        if (NumberInLastRow > 0 && Selected < TotalBeforeEndRow)
                        {
                            DeselectThis = Selected;
                            PreviousRow = Selected;
                            Selected = IconGrid_Count - 1;
                            NewSelected = Selected;
                        }
                        else
                        {
                            directionpressedAtLimit = DirectionPressed.Down;
                        }
                    }
                }
            }
        }

        public void UpdateControllerGridMatrix(float DeltaTime, Player player, out int NewSelected, out int DeselectThis, int TotaleEntries_Count,out DirectionPressed directionpressedAtLimit)
        {
            // The first call starts the selection at index 0.
            if (this.Selected == -1)
            {
                this.Selected = 0;
                NewSelected = this.Selected;
            }

            DirectionPressed direction = DirectionPressed.None;
            // The repeater reads the four held menu flags, writes the direction and returns
            // whether a press fired this frame.
            bool SomethingPressed = repeater.UpdateMenuRepeats(DeltaTime, ref direction, player.inputmap.MenuDownHeld, player.inputmap.MenuUpHeld, player.inputmap.MenuLeftHeld, player.inputmap.MenuRightHeld);

            UpdateFromExternalCycler(direction, SomethingPressed, out NewSelected, out DeselectThis, TotaleEntries_Count,out directionpressedAtLimit);

        }

        /// <summary>
        /// Divides by the per-row count, so it must be nonzero. Integer division followed by the
        /// multiply rounds down to whole rows: 8 icons at 3 per row gives 2 * 3 = 6.
        /// </summary>
        public void SetPositionsOnROtate(int Icons_Count,int NymberPerRow)
        {
            this.CountPerRow = NymberPerRow;

            TotalBeforeEndRow = (int)(Icons_Count/ NymberPerRow) * NymberPerRow;
        }

       
    }
}
