/*
 * Moves a highlight over a row-major grid of icons using controller directions, and does nothing
 * unless FlagSettings.UsingController is true. Selected indexes iconArray.iconbuttons. Each move
 * deselects the old icon before selecting the new one, and at most one move happens per update.
 * PreviousRow stores the index held before a down move, so the next up move returns there instead
 * of stepping back a full row.
 */
using Microsoft.Xna.Framework;
using SEngine.Buttons;
using System;
using System.Linq;

namespace DesertIslandFishing.PalmPilot.IconsScreen
{
    class PalmHomControllerMatrix
    {
        ButtonRepeater repeater;
        int CountPerRow;
        /// <summary>
        /// -1 until the first controller update selects index 0.
        /// </summary>
        int Selected;
        /// <summary>
        /// -1 when no down move is remembered.
        /// </summary>
        int PreviousRow;
        /// <summary>
        /// Icons in complete rows. For example, 10 icons at 4 per row give (10 / 4) * 4 = 8, so
        /// indices 8 and 9 form the partial last row.
        /// </summary>
        int TotalBeforeEndRow;

        public PalmHomControllerMatrix()
        {
            Selected = -1;
            repeater = new ButtonRepeater();
            PreviousRow = -1;
        }

        public void UpdatePalmHomeControllerMatrix(float DeltaTime, Player player, IconArray iconArray)
        {
            DirectionPressed DirPressed = DirectionPressed.None;

            if (FlagSettings.UsingController)
            {
                if (Selected == -1)
                {
                    // This is computed only once, on the first controller frame, so later changes
                    // to the icon count are not reflected.
                    TotalBeforeEndRow = (iconArray.iconbuttons.Count / iconArray.PerRow) * iconArray.PerRow;

                    Selected = 0;
                    iconArray.SelectThis(Selected, true);
                }

                // Returns true when a held direction fires, including repeats while it stays held,
                // and fills DirPressed.
                if (repeater.UpdateMenuRepeats(DeltaTime, ref DirPressed,
                    player.inputmap.MenuDownHeld,
                    player.inputmap.MenuUpHeld,
                    player.inputmap.MenuLeftHeld,
                    player.inputmap.MenuRightHeld))
                {
                    if (DirPressed == DirectionPressed.Right)
                    {
                        if (Selected < iconArray.iconbuttons.Count - 1)
                        {
                            iconArray.SelectThis(Selected, false);
                            Selected += 1;

                            // Stepping right onto the first icon of the partial last row drops any
                            // remembered index, so an up move from there is a plain row step.
                            if (Selected == TotalBeforeEndRow)
                            {
                                PreviousRow = -1;
                            }

                            iconArray.SelectThis(Selected, true);

                            // Returning ends the update so only one move is applied per frame.
                            return;
                        }
                    }

                    /// MOVE LEFT
                    if (DirPressed == DirectionPressed.Left)
                    {
                        if (Selected > 0)
                        {
                            iconArray.SelectThis(Selected, false);
                            Selected -= 1;
                            iconArray.SelectThis(Selected, true);
                            return;
                        }
                    }

                    /// MOVE UP
                    if (DirPressed == DirectionPressed.Up)
                    {
                        // Up only works from the second row onward.
                        if (Selected >= iconArray.PerRow)
                        {
                            iconArray.SelectThis(Selected, false);

                            // For example, with 10 icons at 4 per row, a down move from 6 jumps to
                            // 9 and remembers 6. An up move then returns to 6 rather than 5.
                            if (PreviousRow > -1)
                            {
                                Selected = PreviousRow;
                                PreviousRow = -1;
                            }
                            else
                            {
                                Selected -= iconArray.PerRow;
                            }
                            iconArray.SelectThis(Selected, true);
                            return;
                        }
                    }

                    /// MOVE DOWN
                    if (DirPressed == DirectionPressed.Down)
                    {
                        // A plain down move is made only when an icon exists exactly one row
                        // below.
                        if (Selected + iconArray.PerRow < iconArray.iconbuttons.Count)
                        {
                            iconArray.SelectThis(Selected, false);
                            PreviousRow = Selected;
                            Selected += iconArray.PerRow;
                            iconArray.SelectThis(Selected, true);
                            return;
                        }
                        else
                        {
                            // With nothing directly below, the highlight jumps to the last icon if
                            // a partial row exists. TotalBeforeEndRow is zero when there are fewer
                            // icons than one row, and no jump is made then.
                            if (TotalBeforeEndRow > 0 && iconArray.iconbuttons.Count % TotalBeforeEndRow > 0)
                            {
                                // For example, with 10 icons at 4 per row, from index 6 there is
                                // nothing below (6 + 4 = 10). Since 10 % 8 = 2, the highlight
                                // moves to 9.
                                iconArray.SelectThis(Selected, false);
                                PreviousRow = Selected;
                                Selected = iconArray.iconbuttons.Count - 1;
                                iconArray.SelectThis(Selected, true);
                            }
                        }
                    }
                }
            }
        }
    }
}
