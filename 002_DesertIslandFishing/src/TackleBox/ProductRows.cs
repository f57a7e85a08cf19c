/*
 * Builds and runs the shop's stack of product rows: a bait row and a hooks row only when their
 * game flags are set, and a rods row always. Each frame it applies vertical spring drag, updates
 * every row at the shared offset TopPos + VerticalDrag, and turns a press into a new
 * ProductPageManager with the state switched to ProductPage. Controller moves between rows map the
 * old entry's lateral position onto the nearest entry in the new row. SetPositionsOnRotate lays
 * out the rows and turns dragging on when they overflow the screen; a button press makes the next
 * layout skip re-laying out the rows.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.TackleBox.RowContainer;
using DesertIslandFishing.TackleBox;
using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing.Utils;
using DesertIslandFishing.Rods;

namespace DesertIslandFishing.TackleBox
{
    class ProductRows
    {
        /// <summary>
        /// Rows in display order; each row's position in this list equals the index it was built
        /// with.
        /// </summary>
        List<RowManager> rowmanagers;

        ///Layout!
        Vector2 TopPos;

        ///Vertical Movement
        Vector2 VerticalDrag;
        bool verticalDragIsActive;
        /// <summary>
        /// Zero or negative once set: the drag runs from 0 down to MaxDrag.
        /// </summary>
        float MaxDrag;

        /// <summary>
        /// Set by DoButtonPress and cleared by the next SetPositionsOnRotate, so it lasts for
        /// exactly one layout.
        /// </summary>
        bool SkipResetVerticalDragAndOffsets;

        public ProductRows( Player player )
        {            
            rowmanagers = new List<RowManager>();

            SkipResetVerticalDragAndOffsets = false;

            ///Assign the rows.
            int index = 0;
            {
                // Indices count only the rows that exist, e.g. with just the hooks flag set, hooks
                // get 0 and rods get 1.
                if (GameFlags.TackleBox_Shop_HasBasicBait)
                {
                    rowmanagers.Add(new RowManager(ProductType.Bait, player, index));
                    index += 1;
                }
            }

            {
                if (GameFlags.TackleBox_Shop_HasBasicHooks)
                {
                    rowmanagers.Add(new RowManager(ProductType.Hook, player, index));
                    index += 1;
                }
            }            
                       
            rowmanagers.Add(new RowManager(ProductType.Rods, player, index));
        }

        /// <summary>
        /// Returns the answer of the first row of that type; false when no row has that type.
        /// </summary>
        public bool ForceControllerSelect(ProductType producttype, int Index, bool Selected = true)
        {
            for( int i = 0; i < rowmanagers.Count; i++ )
            {
                if( rowmanagers[i].producttype == producttype )
                {
                   return rowmanagers[i].SelectThisEntryWithController(Index, Selected);
                }
            }

            return false;
        }

        /// <summary>
        /// Every row of the given type is selected and all others are deselected; an absent type
        /// leaves every row deselected.
        /// </summary>
        public void ConfirmSelectedRow(ProductType producttype)
        {
            for (int i = 0; i < rowmanagers.Count; i++)
            {
                if (rowmanagers[i].producttype == producttype)
                {
                    rowmanagers[i].SelectThisRow(true);
                }
                else
                {
                    rowmanagers[i].SelectThisRow(false);
                }
            }
        }

        /// <summary>
        /// NewIndex stays 0 when either row type is absent, and if several rows match the new type
        /// the last one wins.
        /// </summary>
        public void SelectNearest(ProductType NewlySelectedRow, ProductType PreviouslySelectedRow, int PreviousIndex, out int NewIndex)
        {
            NewIndex = 0;
            

            for (int i = 0; i < rowmanagers.Count; i++)
            {
                if (rowmanagers[i].producttype == PreviouslySelectedRow)
                {
                    float PreviousLateralPosition = rowmanagers[i].GetLateralPosition(PreviousIndex, TopPos + VerticalDrag);

                    for (int j = 0; j < rowmanagers.Count; j++)
                    {
                        if (rowmanagers[j].producttype == NewlySelectedRow)
                        {
                            // Both rows are measured at the same offset, so their lateral
                            // positions can be compared.
                            NewIndex = rowmanagers[j].GeNearesttLateralPosition(PreviousLateralPosition, TopPos + VerticalDrag);
                        }
                    }
                }
            }
        }

        public bool HasThis(ProductType producttype)
        {
            for (int i = 0; i < rowmanagers.Count; i++)
            {
                if (rowmanagers[i].producttype == producttype)
                {
                    return true;
                }
            }

            return false;
        }


        public void RefreshCosts(Player player, ProductType producttype)
        {
            for( int i = 0; i < rowmanagers.Count; i++ )
            {
                if( rowmanagers[i].producttype == producttype  )
                {
                    rowmanagers[i].RefreshCosts(player, producttype);
                }
            }
        }

        /// <summary>
        /// A shortcut set on TackleBoxManager opens its listing once; it is reset to None even when
        /// no row matches, so it is never retried.
        /// </summary>
        public void CheckForce(ref TackleBoxState state, ref ProductPageManager productpagemanager, Player player)
        {
            if (TackleBoxManager.shortcuttothisproduct != ProductType.None)
            {
                for (int i = 0; i < rowmanagers.Count; i++)
                {
                    if (rowmanagers[i].producttype == TackleBoxManager.shortcuttothisproduct)
                    {
                        DoButtonPress(player, ref state, TackleBoxManager.ShortCutToThisListing, ref productpagemanager, i);
                    }
                }

                TackleBoxManager.shortcuttothisproduct = ProductType.None;
            }
        }

        public void UpdateProductRows(Vector2 DeviceOffset, Player player, float DeltaTime, ref TackleBoxState state, ref ProductPageManager productpagemanager )
        {
            //Update Vertical Drag First!            
            if (verticalDragIsActive)
            {
                // The spring result is added to the current Y, so it acts as a per-frame change;
                // 50 scales the drag, and MaxDrag..0 is the allowed range.
                VerticalDrag.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive,
                    player.player.touchinput.DragVectorThisFrame.Y,                    
                    50f, //dragspeedmultiplier
                    MaxDrag,
                    0f,
                    VerticalDrag.Y,
                    true); //rubberbanding?
            }

            for (int i = 0; i < rowmanagers.Count; i++)
            {
                // A returned value of -1 means nothing in this row was pressed this frame.
                int PressedThis = rowmanagers[i].UpdateRowManager(player, DeltaTime, 
                    DeviceOffset + TopPos + VerticalDrag);


                // Presses only open a page while the box shows the store.
                if (PressedThis > -1 && state == TackleBoxState.Store)
                {
                    // DoButtonPress sets the state to ProductPage, so later rows in this same loop
                    // can no longer open a page.
                    DoButtonPress(player, ref state, PressedThis, ref productpagemanager, i);
                }
            }

        }

        public void DoButtonPress(Player player, ref TackleBoxState state, int PressedThis, ref ProductPageManager productpagemanager, int RowManagerIndex)
        {            
            state = TackleBoxState.ProductPage;
            // Input is cleared before the page is built, at the moment of the switch.
            player.ClearAllInput();
            
            productpagemanager = new ProductPageManager(rowmanagers[RowManagerIndex].producttype, player, PressedThis);
            // Makes the next SetPositionsOnRotate leave the rows' current layout alone.
            SkipResetVerticalDragAndOffsets = true;
        }

        public void DrawProductRows(Vector2 DeviceOffset)
        {
            for (int i = 0; i < rowmanagers.Count; i++)
            {
                // Uses the same offset sum as UpdateProductRows, so rows are drawn where they were
                // updated.
                rowmanagers[i].DrawRowManager(DeviceOffset + TopPos + VerticalDrag);
            }
        }

        public void SetPositionsOnRotate(ref float BaseY, float SizeMultiplier, Player player)
        {            
            TopPos.Y = BaseY;

            if (Orientation.IsLandscape)
            {
                // Example: BaseY 100, ratio Y 1 and Steam scale 2 in landscape give 100 + 40 + 20
                // = 160.
                TopPos.Y += 40f + (10f * Sengine.ScreenRationReductionMultiplier.Y * FlagSettings.ScaleFactorForSteam);
            }
            else
            {
                TopPos.Y += 40f + (10f * Sengine.ScreenRationReductionMultiplier.Y);
            }


            // When skipped, the rows keep their previous positions.
            if (!SkipResetVerticalDragAndOffsets)
            {
                for (int i = 0; i < rowmanagers.Count; i++)
                {
                    rowmanagers[i].SetPositionsOnRotate(TopPos.Y, SizeMultiplier, SkipResetVerticalDragAndOffsets, player);
                }
            }

            SkipResetVerticalDragAndOffsets = false;


            if (rowmanagers.Count > 0)
            {
                // Assumes every row is as tall as the first: 3 rows of 200 with TopPos.Y 160 give
                // 760.
                float TotalHeight = rowmanagers[0].Height * rowmanagers.Count; //Just time the Height for the amount of entries and add the top.
                TotalHeight += TopPos.Y;

                float ClampValue = 0f; //We can use this when implementing the rough graphic's height.

                // Continuing the example, with reference height 720 and BaseY 100 the visible
                // space is 620; 760 exceeds it, so dragging turns on.
                if (TotalHeight > (Sengine.ReferenceScreenRes.Y - (BaseY + ClampValue)))
                {
                    verticalDragIsActive = true;
                    // Here MaxDrag = 760 - 620 = 140 before the sign flip.
                    MaxDrag = TotalHeight - (Sengine.ReferenceScreenRes.Y - (BaseY + ClampValue)); //ClampValue acts like a frame so you know you're at the bottom at the height mentioned, you'll lose the last few entries if you don't do this.
                    // Negative because content is dragged upward, giving a range of -140 to 0.
                    MaxDrag = -MaxDrag; //Invert it so it works in the airth.
                }
            }
        }
    }
}
