using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.Customization.CustUI;
using DesertIslandFishing.Customization.FIleGenerator;
using DesertIslandFishing.Customization.IslandDrop;

namespace DesertIslandFishing.Customization.ItemDrop
{
    /// <summary>
    /// The items on the island while it is being customized. In Place mode a touch on the island
    /// takes one of the chosen item out of the collection and holds it under the finger; in Edit
    /// mode a touch picks up the selected item. Letting go drops it onto the island. An item that
    /// falls into the sea goes back where it last stood, or back into the collection if it never
    /// stood on the island. Removed items are kept in deletedItemData until the changes are saved.
    /// </summary>
    class ItemDropManager
    {
        List<PlaceableItem> items;
        public List<PlaceableItem> deletedItemData;

        /// <summary>
        /// Items that have stood on the island at least once (all saved ones).
        /// </summary>
        HashSet<PlaceableItem> everLanded;

        FishCollisionPoints collisions;
        PlaceableItem heldItem;
        Vector2 lastTouchInWorld;
        int currentIndex;

        public ItemDropManager(Player player, FishCollisionPoints fishCollisions)
        {
            collisions = fishCollisions;
            deletedItemData = new List<PlaceableItem>();
            LoadSavedItems(player);
        }

        void LoadSavedItems(Player player)
        {
            items = new List<PlaceableItem>();
            everLanded = new HashSet<PlaceableItem>();
            List<Vector3Int> saved = player.islandCustomization.GetThisIsland((int)GameFlags.GetIslandName()).GetThisIslandItems();
            for (int i = 0; i < saved.Count; i++)
            {
                PlaceableItem item = new PlaceableItem(player, collisions, saved[i]);
                items.Add(item);
                everLanded.Add(item);
            }
            currentIndex = items.Count > 0 ? 0 : -1;
            heldItem = null;
            SetPositionsOnRotate();
        }

        public PlaceableItem GetCurrentItem()
        {
            if (currentIndex < 0 || currentIndex >= items.Count)
                return null;
            return items[currentIndex];
        }

        public List<PlaceableItem> GetListOfPlacableItems()
        {
            return items;
        }

        /// <summary>
        /// Steps the selection by Step (wrapping); 0 selects the first item.
        /// </summary>
        public void SwitchItemSelected(Player player, int Step)
        {
            if (items.Count == 0)
            {
                currentIndex = -1;
                return;
            }
            if (Step == 0 || currentIndex < 0)
                currentIndex = 0;
            else
                currentIndex = ((currentIndex + Step) % items.Count + items.Count) % items.Count;
        }

        /// <summary>
        /// An item placed this session goes straight back into the collection; a saved one is only
        /// sold when the changes are saved.
        /// </summary>
        public void RemoveSelectedItem(Player player)
        {
            PlaceableItem item = GetCurrentItem();
            if (item == null)
                return;
            if (heldItem == item)
                heldItem = null;

            items.Remove(item);
            if (item.originalData != null)
                deletedItemData.Add(item);
            else
                player.collection.collectionentries[item.ItemIndex].LandedFish(item.ItemIndex);

            if (currentIndex >= items.Count)
                currentIndex = items.Count - 1;
            IslandCustomizationManager.ForceRecheckUI = true;
        }

        /// <summary>
        /// Undoes every change of this session: placed items go back into the collection, moved and
        /// removed ones return to their saved places.
        /// </summary>
        public void ClearCurrentSession(Player player)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].originalData == null)
                    player.collection.collectionentries[items[i].ItemIndex].LandedFish(items[i].ItemIndex);
            }
            deletedItemData.Clear();
            LoadSavedItems(player);
            IslandCustomizationManager.ForceRecheckUI = true;
        }

        /// <summary>
        /// A held item is let go where it is, and the selection starts again.
        /// </summary>
        public void ModeChanged()
        {
            if (heldItem != null)
            {
                heldItem = null;
            }
            currentIndex = items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Ends every fall at once, the held item's included (used when leaving).
        /// </summary>
        public void ForceDropItem(IslandDropCollision islandcollision)
        {
            if (heldItem != null)
            {
                Drop(heldItem, islandcollision);
                heldItem = null;
            }
            for (int i = 0; i < items.Count; i++)
            {
                items[i].ForceDropItem();
            }
        }

        public void UpdateItemDropManager(Player player, float DeltaTime, IslandDropCollision islandcollision, FishCollisionPoints fishCollisions,
            EditModeButtonsHolder editButtons, bool UIgetsClicked, bool SlotFull, ref int NumberOfItemsPlaced, ref bool BlockUIInteraction, bool BlockPlacing)
        {
            collisions = fishCollisions;

            for (int i = items.Count - 1; i >= 0; i--)
            {
                items[i].UpdatePlaceableItem(DeltaTime);
                if (items[i].HasDroppedIntoSea())
                {
                    LostToTheSea(player, items[i]);
                }
            }

            Vector2 touch = player.player.touchinput.MultiTouchTouchLocations[0];
            bool touching = touch.X > 0f;
            bool newtouch = player.player.touchinput.MultiTouchTapArray[0].X > 0f;

            if (heldItem == null)
            {
                if (touching && newtouch && !UIgetsClicked && !BlockPlacing && !IslandCustomizationManager.IsExiting)
                {
                    Vector2 world = RenderMath.TranslateScreenSpaceToWorldSpace(touch);
                    if (IslandCustomizationManager.currentMode == CustomizationModes.Place)
                    {
                        if (!SlotFull)
                            TryToPlaceNewItem(player, world);
                    }
                    else if (GetCurrentItem() != null)
                    {
                        heldItem = GetCurrentItem();
                        heldItem.MovePlaceableItem(world);
                        lastTouchInWorld = world;
                    }
                }
            }
            else if (touching)
            {
                lastTouchInWorld = RenderMath.TranslateScreenSpaceToWorldSpace(touch);
                heldItem.MovePlaceableItem(lastTouchInWorld);
            }
            else
            {
                Drop(heldItem, islandcollision);
                heldItem = null;
                IslandCustomizationManager.ForceRecheckUI = true;
            }

            BlockUIInteraction = heldItem != null;
            NumberOfItemsPlaced = items.Count;
        }

        /// <summary>
        /// Takes one of the chosen item out of the collection, if one is held and a slot is free.
        /// </summary>
        void TryToPlaceNewItem(Player player, Vector2 world)
        {
            int index = player.livestats.ProductArrayIndexToPlace;
            if (index < 0 || index >= player.fishdata.fish.Length || !player.fishdata.fish[index].CanBePlaced)
                return;
            if (items.Count >= player.islandCustomization.GetMaxCustomizationSlots(GameFlags.GetIslandName(), player))
                return;
            if (!player.collection.collectionentries[index].tryToRemoveOneFish())
                return;

            PlaceableItem item = new PlaceableItem(player, collisions, world);
            item.SetPositionsOnRotate();
            items.Add(item);
            heldItem = item;
            lastTouchInWorld = world;
        }

        void Drop(PlaceableItem item, IslandDropCollision islandcollision)
        {
            item.DropPlaceableItem(lastTouchInWorld, islandcollision);
            DropPosCalculator probe = new DropPosCalculator(lastTouchInWorld, Vector2.Zero, collisions.GetFishColliderPoints(item.ItemIndex), islandcollision, 0, item.directionfalling);
            if (!probe.WillDropIntoSea())
                everLanded.Add(item);
        }

        void LostToTheSea(Player player, PlaceableItem item)
        {
            if (everLanded.Contains(item))
            {
                item.WarpBackToIsland();
                return;
            }
            items.Remove(item);
            if (item.originalData == null)
                player.collection.collectionentries[item.ItemIndex].LandedFish(item.ItemIndex);
            if (currentIndex >= items.Count)
                currentIndex = items.Count - 1;
            IslandCustomizationManager.ForceRecheckUI = true;
        }

        /// <summary>
        /// In edit mode the selected item flashes.
        /// </summary>
        public void DrawItemDropManager(bool ShowSelection)
        {
            PlaceableItem selected = ShowSelection ? GetCurrentItem() : null;
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] == selected)
                    items[i].SetAlpha(0.4f + 0.6f * SEngine.Objects.FlashingAlpha.Medium.fAlpha);
                else
                    items[i].SetAlpha(1f);
                items[i].DrawPlaceableItem();
            }
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < items.Count; i++)
            {
                items[i].SetPositionsOnRotate();
            }
        }
    }
}
