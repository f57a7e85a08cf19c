/*
 * Drives the journal's held-items grid of `CollectionIcon`s. The grid shows either the player's
 * held fish plus empty and buy slots, or every fish grouped by set. `SetPositionsOnRotate`
 * rebuilds the whole icon list and lays it out. It must run before `UpdateHeldItemsList`,
 * `DrawHeldItemsList`, `EnterGrid` or `SetSelected`, because the list is only created there. When
 * the filter buttons change view, `UpdateHeldItemsList` reports it through `ResetPosOnRotateNow`
 * so the caller can rebuild. Controller movement is passed to `ControllerNav`, which may also
 * adjust the drag offset to keep the selection in view.
 */
using System.Collections.Generic;
using System.Linq;
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Buttons;
using DesertIslandFishing.Journal.HeldItems.FilterButton;
using DesertIslandFishing.Journal.DetailView.J_SetIcons;
using DesertIslandFishing.Journal.Entries.SetEntry;
namespace DesertIslandFishing.Journal.HeldItems
{
    class HeldItemsList
    {
        List<CollectionIcon> inventoryIcons;
        public float MaxHeaight;

        FilterButtonMan filterbutton;
        bool JustConstructed;
        /// <summary>
        /// Set by each rebuild so that the next update trims spawn delays once, using the scroll
        /// offset current at that time.
        /// </summary>
        bool CheckDelays;
        ControllerNav controllernavigator;
        public HeldItemsList(Player player)
        {
            filterbutton = new FilterButtonMan(FilterViewType.Held);
            JustConstructed = true;
            controllernavigator = new ControllerNav();
        }
        public void EnterGrid()
        {
            controllernavigator.EnterGrid(inventoryIcons);
        }
        public bool ControllerSelect(DirectionPressed direction, ref Vector2 CurrentDragOfset)
        {
            return controllernavigator.ControllerSelect(direction, inventoryIcons, ref CurrentDragOfset);
        }
        /// <summary>
        /// Empty and buy-slot icons carry fish index -1; other icons take their category from the
        /// fish's `SetID`. The grid slot is `CNT`, not `ArrayPosition`.
        /// </summary>
        void AddThis(ref int CNT, float YBase, int _FishIndex, Player player, bool StaggerStart, int ArrayPosition, FishSetCategory fishcat = FishSetCategory.None, bool IsForCollection = false, bool AddMiniRadarForTargetSet = false)
        {
            CollectionIcon thisobject;

            if (fishcat == FishSetCategory.Inventory_EmptySlot)
            {
                thisobject = new CollectionIcon(CNT % 3, CNT / 3, YBase, player, player.fishdata, FishSetCategory.Inventory_EmptySlot, -1, CNT);
            }
            else if (fishcat == FishSetCategory.Inventory_BuyNewSlot)
            {
                thisobject = new CollectionIcon(CNT % 3, CNT / 3, YBase, player, player.fishdata, FishSetCategory.Inventory_BuyNewSlot, -1, CNT);
            }
            else
            {

                thisobject = new CollectionIcon(CNT % 3, CNT / 3, YBase, player,
                    player.fishdata, (FishSetCategory)player.fishdata.fish[_FishIndex].SetID,
                    _FishIndex, CNT);
            }

            inventoryIcons.Add(thisobject);

            CNT += 1;

            //-for different counts if all collection
            float MulTiplieruTIme = 0.1f;
            // In the all-collection view staggering is always turned off, so every icon gets delay
            // -1 and appears immediately.
            if (filterbutton.Current_filtertype == FilterViewType.All_Collection || IsForCollection)
            {
                MulTiplieruTIme = 0.01f;
                if (YBase > 600f)
                {
                    StaggerStart = false;
                }
                StaggerStart = false;
            }

            if (AddMiniRadarForTargetSet)
            {
                thisobject.AddMiniRadar();
            }

            if (StaggerStart)
            {
                // `CNT` has already been incremented, so the staggered held view waits 0.1s for
                // the first icon, 0.2s for the second, and so on.
                thisobject.SetSpawnDelay(CNT * MulTiplieruTIme);
            }
            else
            {
                thisobject.SetSpawnDelay(-1);
            }
        }

        public void CycleButtons(bool SelectLeftButton, bool SelectRightButton)
        {
            filterbutton.CycleButtons(SelectLeftButton, SelectRightButton);
        }
        /// <summary>
        /// Clears every highlight, then highlights one; an index outside the list throws.
        /// </summary>
        public void SetSelected(int SelectedIndex)
        {
            for (int i = 0; i < inventoryIcons.Count; i++)
            {
                inventoryIcons[i].SelectWithContrller(false);
              
            }
            inventoryIcons[SelectedIndex].SelectWithContrller(true);
        }
        /// <summary>
        /// Returns the `FishIndex` of the last tapped icon, or -1. Empty and buy slots also return
        /// -1, so callers use `IndexTappedFromArray` and `SpecialIconTapped` to tell them apart.
        /// `SpecialIconTapped` is only set for the buy-slot icon.
        /// </summary>
        public int UpdateHeldItemsList(Vector2 Offset, Player player, float DeltaTime, out bool ResetPosOnRotateNow,
            out FishSetCategory SpecialIconTapped, out int IndexTappedFromArray, bool DraggingCurrently_CancelMouseOver, out bool MouseIsOverSomething)
        {
            MouseIsOverSomething = false;
            IndexTappedFromArray = -1;
            SpecialIconTapped = FishSetCategory.None;
            if (CheckDelays)
            {
                CheckDelayTimes(Offset);
            }
            ResetPosOnRotateNow = false;

            int IndexSelected = -1;
            // A filter change asks for a rebuild. The icons are still updated this frame with the
            // old list.
            if (filterbutton.UpdateFilterButtonMan(player, Offset, DeltaTime))
            {
                JustConstructed = true;
                ResetPosOnRotateNow = true;
            }

            for (int i = 0; i < inventoryIcons.Count; i++)
            {
                if (inventoryIcons[i].UpdateCollectionIcon(Offset, player, DeltaTime, DraggingCurrently_CancelMouseOver,ref MouseIsOverSomething))
                {
                    IndexSelected = inventoryIcons[i].FishIndex;
                    IndexTappedFromArray = i;
                    if (inventoryIcons[i].specialIconType == FishSetCategory.Inventory_BuyNewSlot)
                    {
                        SpecialIconTapped = inventoryIcons[i].specialIconType;
                    }
                }
            }

            return IndexSelected;
        }

        /// <summary>
        /// Each cell compares its delay with the carried value in list order, so cells above the
        /// top of the screen pass their waiting time on to the ones after them.
        /// </summary>
        void CheckDelayTimes(Vector2 Offset)
        {
            CheckDelays = false;
            float DelayCurrent = 0f;
            for (int i = 0; i < inventoryIcons.Count; i++)
            {
                inventoryIcons[i].CheckDelay(ref DelayCurrent, Offset);
            }
        }

        public void DrawHeldItemsList(Vector2 Offset)
        {
            // In landscape the filter buttons are not drawn here.
            if (!Orientation.IsLandscape)
            {
                filterbutton.DrawFilterButtonMan(Offset);
            }

            for (int i = 0; i < inventoryIcons.Count; i++)
            {
                    inventoryIcons[i].DrawCollectionIcon(Offset);
            }
        }

        public void SelectThisFishByIndex(int FishIndex, bool IsSelect=true)
        {
            for (int i = 0; i < inventoryIcons.Count; i++)
            {
                if (inventoryIcons[i].FishIndex == FishIndex)
                {

                    inventoryIcons[i].SelectWithContrller(IsSelect);
                }
            }
        }

        /// <summary>
        /// `YBase` is passed by reference to the filter buttons, which may move it down so the grid
        /// starts below them. `ForceToSHowAllCollection` lists every fish even when the filter is
        /// on held items.
        /// </summary>
        public void SetPositionsOnRotate(float YBase, Player player, Vector2 buttonScale, bool ForceToSHowAllCollection = false)
        {
            float ExtraBit = SetEntryButton.GetExtreBitForButtons(buttonScale);

            inventoryIcons = new List<CollectionIcon>();

            int CNT = 0;


            filterbutton.SetPositionsOnRotations(ref YBase);


            if (filterbutton.Current_filtertype == FilterViewType.Held && !ForceToSHowAllCollection)
            {
                for (int i = 0; i < player.collection.collectionentries.Length; i++)
                {
                    // A held fish gets a mini radar when its set equals the set `RadarGuide` marks
                    // as best.
                    if (player.collection.collectionentries[i].GetIsCurrentlyHeld())
                    {
                        AddThis(ref CNT, YBase, i, player, true, i, FishSetCategory.None, false, (player.fishdata.fish[i].SetID == RadarGuide.Radar_BestFish.FishCategory_Set));
                    }
                }
                // Starts counting at the number of held icons, so empty slots fill up to the
                // unlocked slot total. For example, 3 held fish with 5 unlocked slots add 2 empty
                // icons, and the buy slot below makes 6 icons.
                for(int i=inventoryIcons.Count;i<player.collection.GetTotalNumberOfInventorySlotsUnlocked(true,true);i++)
                {
                    AddThis(ref CNT, YBase, -1, player, true, i, FishSetCategory.Inventory_EmptySlot, false, false);
                }
                AddThis(ref CNT, YBase, -1, player, true, inventoryIcons.Count, FishSetCategory.Inventory_BuyNewSlot, false, false);
            }
            else
            {
                for (int i = 0; i < player.fishdata.fishbyset.Length; i++)
                {
                    for (int j = 0; j < player.fishdata.fishbyset[i].fish.Count; j++)
                    {
                        AddThis(ref CNT, YBase, player.fishdata.fishbyset[i].fish[j].THisFishIndex, player, true, i, FishSetCategory.None, true, false);
                    }
                }
                JustConstructed = false;
            }

            int ScaleMultX10 = 10;
            float ScalMult = 1f;
            bool Col = false;
            // The all-collection view draws icons at half size, and `Col` also hides their text.
            if (filterbutton.Current_filtertype == FilterViewType.All_Collection)
            {
                ScalMult = 0.5f;
                ScaleMultX10 = 5;
                Col = true;
            }
            int Col_REturned = 0;
            for (int i = 0; i < inventoryIcons.Count; i++)
            {
                if (Orientation.IsLandscape)
                {
                    inventoryIcons[i].SetPositionsOnRotate(YBase + ExtraBit, ScaleMultX10, ScalMult, out Col_REturned, Col);
                }
                else
                {
                    inventoryIcons[i].SetPositionsOnRotate(YBase + ExtraBit, ScaleMultX10, ScalMult, out Col_REturned, Col);
                }
            }
            // The column count comes from the last icon's layout and is shared by every icon.
            controllernavigator.SetPositionsOnRotate(Col_REturned, inventoryIcons.Count);

            //Set worldmax height
            if (inventoryIcons.Count > 0)
            {
                MaxHeaight = inventoryIcons[inventoryIcons.Count - 1].GetBottomOfThis();
            }
            CheckDelays = true;

            // A forced reselect is applied only while a controller is in use.
            if (ControllerNav.ForceReslect)
            {
                if(FlagSettings.UsingController)
                {
                    controllernavigator.DoForceReslect(inventoryIcons);
                }
            }
        }

    }

}
