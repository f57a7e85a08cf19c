/*
 * Moves gamepad or keyboard focus across the tackle box's product rows, remembering one slot index
 * per row type. Each index is -1 until that row first gets focus. The constructor starts on bait
 * slot 0 when basic bait is on sale, otherwise hook slot 0. Each update, a button repeater turns
 * held directions into repeated presses. Left and right step within the current row only when
 * ProductRows accepts the new index; up and down jump to the nearest existing row, taking the
 * entry nearest the old one. Every press ends by confirming the current row with ProductRows.
 */
using SEngine;
using SEngine.Buttons;

namespace DesertIslandFishing.TackleBox
{
    class TackleBoxControllerMatrix
    {
        /// <summary>
        /// Turns held menu directions into discrete, repeating presses.
        /// </summary>
        ButtonRepeater repeater;
        /// <summary>
        /// Row that currently has controller focus; the switch below routes each press by it.
        /// </summary>
        RowContainer.ProductType productrow;
        /// <summary>
        /// Remembered slot for each row; -1 until the row has been focused at least once.
        /// </summary>
        int Bait, Hook, Rod;

        public TackleBoxControllerMatrix(ProductRows productrows)
        {
            repeater = new ButtonRepeater();

            Hook = -1;
            Rod = -1;
            Bait = -1;

            // The bait row is focused first only when the shop has basic bait; otherwise focus
            // starts on hooks.
            if (GameFlags.TackleBox_Shop_HasBasicBait)
            {
                productrow = RowContainer.ProductType.Bait;
                Bait = 0;
                productrows.ForceControllerSelect(productrow, Bait, true);
            }
            else
            {
                productrow = RowContainer.ProductType.Hook;
                Hook = 0;
                productrows.ForceControllerSelect(productrow, Hook, true);
            }
            productrows.ConfirmSelectedRow(productrow);
        }

        public void UpdateTackleBoxControllerMatrix(Player player, float DeltaTime, ProductRows productrows)
        {
            DirectionPressed dir = default(DirectionPressed);
            // Returns true only on frames that should act on a press, and writes the direction
            // into dir; other frames do nothing.
            if (repeater.UpdateMenuRepeats(DeltaTime, ref dir,
                    player.inputmap.MenuDownHeld, player.inputmap.MenuUpHeld, player.inputmap.MenuLeftHeld, player.inputmap.MenuRightHeld))
            {
                switch (productrow)
                {
                    case RowContainer.ProductType.Bait:
                        // The next slot is tried first; the current slot is cleared and the index
                        // advanced only when that succeeds, so pressing right at the end changes
                        // nothing.
                        if (dir == DirectionPressed.Right)      //BAIT has to check moving down too far
                        {
                            if (productrows.ForceControllerSelect(productrow, Bait + 1, true))
                            {
                                productrows.ForceControllerSelect(productrow, Bait, false);
                                Bait++;
                            }
                        }
                        else if (dir == DirectionPressed.Left)       //BAIT has to check moving down too far
                        {
                            // Index 0 is the left limit; the current slot is cleared before trying
                            // the previous one, and the index moves only if that attempt succeeds.
                            if (Bait > 0)
                            {
                                productrows.ForceControllerSelect(productrow, Bait, false);
                                if (productrows.ForceControllerSelect(productrow, Bait - 1, true))
                                {
                                    Bait -=1;
                                }
                            }
                        }
                        else if (dir == DirectionPressed.Down)
                        {
                            if (productrows.HasThis(RowContainer.ProductType.Hook))
                            {
                                productrow = RowContainer.ProductType.Hook;
                            }
                            else if (productrows.HasThis(RowContainer.ProductType.Rods))
                            {
                                productrow = RowContainer.ProductType.Rods;
                            }

                            if (productrow != RowContainer.ProductType.Bait)
                            {
                                productrows.ForceControllerSelect(RowContainer.ProductType.Bait, Bait, false);
                                int Nearest;
                                // The target row's slot comes back through Nearest, chosen from
                                // the bait slot being left, so vertical moves keep roughly the
                                // same column.
                                productrows.SelectNearest(productrow, RowContainer.ProductType.Bait, Bait, out Nearest);

                                if (productrow == RowContainer.ProductType.Hook)
                                {
                                    Hook = Nearest;
                                    productrows.ForceControllerSelect(productrow, Hook, true);
                                }
                                else
                                {
                                    Rod = Nearest;
                                    productrows.ForceControllerSelect(productrow, Rod, true);
                                }
                            }
                        }
                        break;

                    case RowContainer.ProductType.Hook:
                        if (dir == DirectionPressed.Right)
                        {
                            if (productrows.ForceControllerSelect(productrow, Hook + 1, true))
                            {
                                productrows.ForceControllerSelect(productrow, Hook, false);
                                Hook += 1;
                            }
                        }
                        else if (dir == DirectionPressed.Left)
                        {
                            if (Hook > 0)
                            {
                                productrows.ForceControllerSelect(productrow, Hook, false);
                                if (productrows.ForceControllerSelect(productrow, Hook - 1, true))
                                {
                                    Hook -= 1;
                                }
                            }
                        }
                        else if (dir == DirectionPressed.Down)
                        {
                            // Down from hooks can only reach rods; with no rod row the press does
                            // nothing.
                            if (productrows.HasThis(RowContainer.ProductType.Rods))
                            {
                                productrow = RowContainer.ProductType.Rods;
                            }

                            if (productrow != RowContainer.ProductType.Hook)
                            {
                                productrows.ForceControllerSelect(RowContainer.ProductType.Hook, Hook, false);
                                int Nearest;
                                productrows.SelectNearest(productrow, RowContainer.ProductType.Hook, Hook, out Nearest);

                                Rod = Nearest;
                                productrows.ForceControllerSelect(productrow, Rod, true);
                            }
                        }
                        else if (dir == DirectionPressed.Up)
                        {
                            if (productrows.HasThis(RowContainer.ProductType.Bait))
                            {
                                productrow = RowContainer.ProductType.Bait;
                            }

                            if (productrow != RowContainer.ProductType.Hook)
                            {
                                productrows.ForceControllerSelect(RowContainer.ProductType.Hook, Hook, false);
                                int Nearest;
                                productrows.SelectNearest(productrow, RowContainer.ProductType.Hook, Hook, out Nearest);

                                Bait = Nearest;
                                productrows.ForceControllerSelect(productrow, Bait, true);
                            }
                        }
                        break;

                    case RowContainer.ProductType.Rods:
                        if (dir == DirectionPressed.Right)
                        {
                            if (productrows.ForceControllerSelect(productrow, Rod + 1, true))
                            {
                                productrows.ForceControllerSelect(productrow, Rod, false);
                                Rod += 1;
                            }
                        }
                        else if (dir == DirectionPressed.Left)
                        {
                            if (Rod > 0)
                            {
                                productrows.ForceControllerSelect(productrow, Rod, false);
                                if (productrows.ForceControllerSelect(productrow, Rod - 1, true))
                                {
                                    Rod -= 1;
                                }
                            }
                        }
                        else if (dir == DirectionPressed.Up)
                        {
                            if (productrows.HasThis(RowContainer.ProductType.Hook))
                            {
                                productrow = RowContainer.ProductType.Hook;
                            }
                            else if (productrows.HasThis(RowContainer.ProductType.Bait))
                            {
                                productrow = RowContainer.ProductType.Bait;
                            }

                            if (productrow != RowContainer.ProductType.Rods)
                            {
                                productrows.ForceControllerSelect(RowContainer.ProductType.Rods, Rod, false);
                                int Nearest;
                                productrows.SelectNearest(productrow, RowContainer.ProductType.Rods, Rod, out Nearest);

                                if (productrow == RowContainer.ProductType.Hook)
                                {
                                    Hook = Nearest;
                                    productrows.ForceControllerSelect(productrow, Hook, true);
                                }
                                else
                                {
                                    Bait = Nearest;
                                    productrows.ForceControllerSelect(productrow, Bait, true);
                                }
                            }
                        }
                        break;
                }
                // Runs after every acted press, including ones that did not move the focus.
                productrows.ConfirmSelectedRow(productrow);
            }
        }
    }
}
