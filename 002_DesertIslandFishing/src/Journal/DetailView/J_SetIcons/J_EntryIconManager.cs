/*
 * Builds and drives the grid of fish icons for the journal's selected set, two per row. Icons are
 * created in set order, with column i % 2 and row i / 2. Each update passes them a shared offset
 * and hover flag, reports the index of any pressed icon and the fish it holds, and clears
 * controller highlighting once the mouse hovers. SetPositionsOnRotate passes the layout to every
 * icon and records the last icon's height.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System.Collections.Generic;

namespace DesertIslandFishing.Journal.DetailView.J_SetIcons
{
    class J_EntryIconManager
    {
        List<CollectionIcon> collectionicons;
        Vector2 ExtraOffset;
        public float MaxHeight;

        public int TotalColumns;
        public int TotalEntries;       
        public J_EntryIconManager(float YBase,  Player player, FishData fishdata)
        {
            collectionicons = new List<CollectionIcon>();
            // Shifts every icon 37 units left, in both update and draw.
            ExtraOffset.X = -37;

            TotalEntries = player.collection.collectioncetegories.SetInfo[(int)JournalManager.SelectedSet].FishInThisSet.Count;

            for (int i = 0; i < player.collection.collectioncetegories.SetInfo[(int)JournalManager.SelectedSet].FishInThisSet.Count; i++)
            {
                CollectionIcon NewEntry = new CollectionIcon(i % 2, i/2, YBase, player, fishdata, JournalManager.SelectedSet, player.collection.collectioncetegories.SetInfo[(int)JournalManager.SelectedSet].FishInThisSet[i], i);
                collectionicons.Add(NewEntry);

                // The base height grows only after the second icon of a row: indices 0 and 1 share
                // YBase, while 2 and 3 sit 210 lower.
                if (i % 2 == 1)
                {
                    YBase += 210;
                }
                
            }
        }

        /// <summary>
        /// A negative index skips that step, so a caller can select or deselect on its own.
        /// </summary>
        public void SelectWithController(int SelectThis, int DeselectThis)
        {
            if (DeselectThis>-1)
            {
                collectionicons[DeselectThis].SelectWithContrller(false);
            }

            if(SelectThis > -1)
            {
                collectionicons[SelectThis].SelectWithContrller(true);
            }
        }

        public void DeselctAllWithController()
        {
            for (int i = 0; i < collectionicons.Count; i++)
            {
                collectionicons[i].SelectWithContrller(false);
            }
        }

        public int UpdateJ_SetIconManager(ref int FishIndexPressed, Player player, Vector2 Offset, float DeltaTime, bool DraggingCurrently_CancelMouseOver, out bool MouseIsOverSomething)
        {
            MouseIsOverSomething = false;
            int SelectedIndex = -1;
            for (int i = 0; i < collectionicons.Count; i++)
            {
                // MouseIsOverSomething is shared by reference. Once one icon reports hover, it
                // stays true for the rest of the loop and is returned to the caller.
                if (collectionicons[i].UpdateCollectionIcon(Offset+ ExtraOffset, player, DeltaTime,  DraggingCurrently_CancelMouseOver, ref MouseIsOverSomething))
                {
                    // If several icons report a press in one update, the last one wins.
                    FishIndexPressed = collectionicons[i].FishIndex;
                    SelectedIndex = i;
                }

                // Once hover is set, every icon's controller highlight is cleared on this
                // iteration and each later one.
                if (MouseIsOverSomething)
                {
                    for (int mo = 0; mo < collectionicons.Count; mo++)
                    {
                        collectionicons[mo].SelectWithContrller(false);
                    }
                }
            }

            return SelectedIndex;
        }

        public void DrawJ_SetIconManager(Vector2 Offset)
        {
            for (int i = 0; i < collectionicons.Count; i++)
            {
                collectionicons[i].DrawCollectionIcon(Offset + ExtraOffset);               
            }

        }

        public void SetPositionsOnRotate(float YBase)
        {
            int _XSpacing = 10;
            for (int i = 0; i < collectionicons.Count; i++)
            {
                // Each icon overwrites TotalColumns, so the last icon's value is the one kept.
                collectionicons[i].SetPositionsOnRotate(YBase, _XSpacing, 1, out TotalColumns);                
            }

            // Reads the last icon, so at least one icon is needed; an empty set throws here.
            MaxHeight =  collectionicons[collectionicons.Count - 1].Location.Y;
        }
    }
}
