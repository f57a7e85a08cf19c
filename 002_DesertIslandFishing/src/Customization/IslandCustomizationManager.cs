/*
 * Runs island customization, where the player places, edits and moves items on the current island.
 * Collision data is static and reused across visits. Each update lets the UI manager handle taps
 * first. A UI action that blocks drag ends the session: it saves or cancels, then fades to fishing
 * setup. Otherwise the item drop manager updates placement, and the placed count and blocking
 * flags are shared with the UI through ref arguments. The UI hides while the player touches the
 * island and returns afterwards, rechecking whether slots are full. Saving writes new, moved and
 * deleted items into the player's island data.
 */
#define WINDOWS
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.Customization.CustUI;
using DesertIslandFishing.Customization.FIleGenerator;
using DesertIslandFishing.Customization.ItemDrop;
using DesertIslandFishing.GeneralUI;
using SEngine;

namespace DesertIslandFishing.Customization
{
    enum CustomizationModes
    {
        Place,
        Edit,
        Move
    }

    class IslandCustomizationManager
    {
        CustomizationUIManager customiationUIManager;
        /// <summary>
        /// Created once and kept static, but its collision is set up again on every construction.
        /// </summary>
        static DesertIslandFishing.Customization.FIleGenerator.IslandDropCollision islanddropcollision;
        ItemDropManager itemdropmanager;
        /// <summary>
        /// Created and set up only the first time a manager is built, then reused.
        /// </summary>
        static FishCollisionPoints fishCollisions;
        /// <summary>
        /// Starts at the count of items the drop manager lists. The drop manager then keeps it
        /// current through ref.
        /// </summary>
        int NumberOfItemsPlaced;
        bool SlotFull;
        /// <summary>
        /// Records that the UI was hidden, so it is shown again on the first frame the hide
        /// condition no longer holds.
        /// </summary>
        bool IfUIHidePreviously;
        
        /// <summary>
        /// Reset to Place on each construction. Drawing tells the drop manager whether the mode is
        /// other than Place.
        /// </summary>
        internal static CustomizationModes currentMode;

        /// <summary>
        /// When set, the next update rechecks the UI once and clears the flag.
        /// </summary>
        internal static bool ForceRecheckUI = false;
        internal static bool IsExiting;
        public static bool FromPalmPilot;

        /// <summary>
        /// The drop manager writes BlockUIInteraction through ref and the UI reads it. BlockPlacing
        /// works the other way round: the UI writes it and the drop manager reads it.
        /// </summary>
        internal bool BlockUIInteraction;
        internal bool BlockPlacing;



        public IslandCustomizationManager(Player player,ContentManager contentmanager)
        {
            currentMode = CustomizationModes.Place;
            IsExiting = false;
            AssetContainer.CheckCustomization(contentmanager);

            customiationUIManager = new CustomizationUIManager(player);

            if (islanddropcollision == null) islanddropcollision = new IslandDropCollision();
            islanddropcollision.SetUpIslandCollision();

            if (fishCollisions == null)
            {
                fishCollisions = new FishCollisionPoints();
                fishCollisions.SetupCollisionPoints();
            }

            itemdropmanager = new ItemDropManager(player, fishCollisions);
            NumberOfItemsPlaced = itemdropmanager.GetListOfPlacableItems().Count;
            SlotFull = false;

            // SlotFull is false here, so this shows or hides the full message from the starting
            // count.
            CheckIfSlotFull(player);

            SetPositionsOnRotate(player);
        }


        public void UpdateIslandCustomizationManager(Player player, float DeltaTime)
        {
            bool blockdrag = false;
            bool save = false;
            bool UIgetsClicked = false;
            
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate(player);
            }

            // The UI fills blockdrag and save. The maximum slot count is looked up for the current
            // island on every frame.
            UIgetsClicked = customiationUIManager.UpdateCustomizationUIManager(DeltaTime, player, itemdropmanager, itemdropmanager.GetListOfPlacableItems(), out blockdrag,
                out save,NumberOfItemsPlaced,player.islandCustomization.GetMaxCustomizationSlots(GameFlags.GetIslandName(),player),BlockUIInteraction,ref BlockPlacing);

            if (UIgetsClicked)
            {
                // A click that blocks drag ends customization. It saves or cancels, fades to
                // fishing setup and resets the device flags.
                if (blockdrag)
                {
                    if (save) Save(player);
                    else CancelSave(player);

                    Game1.screenfade.BeginFade(true);
                    Game1.SetNextGameState(GAMESTATE.FishingGameSetUp);
                    GameFlags.ForceRecheckUI = true;
                    GameFlags.BlockExitFromDevice = false;
                    GameFlags.IslandCustomizationFromPalmPilot = false;
                    // Returning here keeps the drop manager and UI visibility from running on the
                    // exit frame.
                    return;
                }
                else
                {
                    // Otherwise, while exiting, any held item is dropped and the cursor is hidden.
                    if (IsExiting)
                    {
                        itemdropmanager.ForceDropItem(islanddropcollision);
                        customiationUIManager.HideCursor(true);
                    }
                }
            }

            if (!IsExiting)
                itemdropmanager.UpdateItemDropManager(player, DeltaTime, islanddropcollision, fishCollisions, customiationUIManager.customizationButtons.editModeButtons,
                    UIgetsClicked, SlotFull, ref NumberOfItemsPlaced, ref BlockUIInteraction,BlockPlacing);

            // The UI hides when the first touch has X above zero, the UI was not clicked, slots
            // remain and placing is allowed, or whenever the screen is exiting. Example: touching
            // the island with 3 of 10 slots used hides it, but with all 10 used the same touch
            // does not.
            if ((player.player.touchinput.MultiTouchTouchLocations[0].X > 0.0f && !UIgetsClicked && !SlotFull && !BlockPlacing) || IsExiting)
            {
                customiationUIManager.HideCustomizationUI();
                IfUIHidePreviously = true;
            }
            else
            {
                // The UI returns on a release tap or on the first frame after a hide ends, and the
                // slot-full state is rechecked at that point.
                if (player.player.touchinput.ReleaseTapArray[0].X > 0.0f || IfUIHidePreviously)
                {
                    customiationUIManager.ShowCustomizationUI(player,itemdropmanager);
                    customiationUIManager.RecheckUI(player, itemdropmanager);
                    CheckIfSlotFull(player);
                    IfUIHidePreviously = false;
                }
            }

            if (ForceRecheckUI)
            {
                ForceRecheckUI = false;
                customiationUIManager.RecheckUI(player, itemdropmanager);
            }
        }

        void Save(Player player)
        {
            // Items without originalData are new and are added as entries. Items with originalData
            // were saved before and are moved to their new origin.
            for (int i = 0; i < itemdropmanager.GetListOfPlacableItems().Count; i++)
            {
                PlaceableItem p = itemdropmanager.GetListOfPlacableItems()[i];
                if (p.originalData == null) player.islandCustomization.GetThisIsland((int)GameFlags.GetIslandName()).AddThisEntry(p.ItemIndex, p.DrawOrigin);
                else player.islandCustomization.GetThisIsland((int)GameFlags.GetIslandName()).MoveThisItem(p.originalData, p.DrawOrigin);
            }

            // Only deleted items that were saved before are undone here. LandedFish is called on
            // their collection entry, the fish is sold through the inventory, and the island entry
            // is removed. Deleted items that were never saved need nothing.
            for (int i = 0; i < itemdropmanager.deletedItemData.Count; i++)
            {
                PlaceableItem p = itemdropmanager.deletedItemData[i];
                if (p.originalData != null)
                {
                    player.collection.collectionentries[p.ItemIndex].LandedFish(p.ItemIndex);

                    player.inventory.SellFishForIslandCustomization(p.ItemIndex, player);

                    player.islandCustomization.GetThisIsland((int)GameFlags.GetIslandName()).RemoveThisEntry(p.originalData);
                }
            }
            player.SaveThisPlayer(false,false,false);
            // The island outside customization draws the saved items, so it is rebuilt from them.
            GameStateManager.worldrendermanager.SetupPlaceableItems(player);
        }

        void CancelSave(Player player)
        {
            // Only new items get LandedFish on their collection entry. Moved or deleted saved
            // items need no undo because the island data was never written.
            for (int i = 0; i < itemdropmanager.GetListOfPlacableItems().Count; i++)
            {
                PlaceableItem p = itemdropmanager.GetListOfPlacableItems()[i];
                if (p.originalData == null) player.collection.collectionentries[p.ItemIndex].LandedFish(p.ItemIndex);
            }
        }

        /// <summary>
        /// Full means placed is at least the maximum, in the not-full state and once already
        /// full. After the maximum drops, for example from 10 slots to 8 with 10
        /// placed, it stays full.
        /// </summary>
        void CheckIfSlotFull(Player player)
        {
            if (!SlotFull)
            {
                if (NumberOfItemsPlaced >= player.islandCustomization.GetMaxCustomizationSlots(GameFlags.GetIslandName(),player))
                {
                    customiationUIManager.ShowSlotFullMessage();

                    SlotFull = true;
                }
                else
                {
                    customiationUIManager.HideSlotFullMessage();
                    SlotFull = false;
                }
            }
            else
            {
                if (NumberOfItemsPlaced < player.islandCustomization.GetMaxCustomizationSlots(GameFlags.GetIslandName(),player))
                {
                    customiationUIManager.HideSlotFullMessage();

                    SlotFull = false;
                }
                else
                {
                    customiationUIManager.ShowSlotFullMessage();

                    SlotFull = true;
                }
            }
        }

        public void DrawIslandCustomizationManager()
        {
            itemdropmanager.DrawItemDropManager(currentMode != CustomizationModes.Place);
            customiationUIManager.DrawCustomizationUIManager();
        }

        public void SetPositionsOnRotate(Player player)
        {
            customiationUIManager.SetPositionsOnRotate(player);
            itemdropmanager.SetPositionsOnRotate();
        }
    }
}
