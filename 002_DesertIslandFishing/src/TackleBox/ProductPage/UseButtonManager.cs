/*
 * Shows and drives the use button on a product page for a bait, hook or rod, equipping or
 * unequipping the item when the button is tapped. The constructor reads the player's inventory
 * once to decide whether the button appears and which state it shows: in use, default item, advert
 * offer or level too low. UpdateUseButtonManager handles only taps. Baits toggle in and out of the
 * two bait slots, hooks toggle back to the default hook, and rods are selected for the current
 * hero unless the hero's level is too low. The button's state is set only in the constructor, and
 * a tap does not change it.
 */
using System;
using SEngine;
using DesertIslandFishing.TackleBox.RowContainer;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.TackleBox.ProductPage
{
    class UseButtonManager
    {
        public AmazBuyButton Usebutton;
        int ArrayIndex;
        ProductType producttype;
        bool IsInUse;
        /// <summary>
        /// When HasThisItemToUse is false, the button is hidden and taps are ignored. IsDefaultBait
        /// marks the default bait index.
        /// </summary>
        bool HasThisItemToUse, IsDefaultBait;
        public UseButtonManager(ProductType _producttype, Player player, int Index)
        {
            IsInUse = false;
            Usebutton = new AmazBuyButton(true);
            ArrayIndex = Index;
            producttype = _producttype;

            HasThisItemToUse = false;

            switch (_producttype)
            {
               
                case ProductType.Bait:
                    IsDefaultBait = false;

                    // The bait counts as in use if either bait slot holds this index.
                    if (Index == player.inventory.hookinventory.GetSelectedBait(GeneralUI.GameHUD.CurrentBaitHook.InventorySlot.BaitZero)
                        ||
                        Index == player.inventory.hookinventory.GetSelectedBait(GeneralUI.GameHUD.CurrentBaitHook.InventorySlot.BaitOne))
                    {
                        Usebutton.SetInUse(true);
                    }

                    if (player.inventory.hookinventory.GetNumberHeld(Index, true, true) > 0)
                    {
                        HasThisItemToUse = true;
                    }
                    // The default bait gets extra handling on top of the normal bait state set
                    // above.
                    if(_producttype == ProductType.Bait && Index == GameFlags.DefaultBait_FishFlakes)
                    {
                        IsDefaultBait = true;

                        bool SpecialNotInUseButInDefaultBaitState = false;

                        if (Index == player.inventory.hookinventory.GetSelectedBait(GeneralUI.GameHUD.CurrentBaitHook.InventorySlot.BaitZero)
                        ||
                        Index == player.inventory.hookinventory.GetSelectedBait(GeneralUI.GameHUD.CurrentBaitHook.InventorySlot.BaitOne))
                        {
                            // The special state needs this bait to be in one slot while the other
                            // slot reads -1. When both slots are filled, the plain in-use state is
                            // kept.
                            if (player.inventory.hookinventory.GetSelectedBait(GeneralUI.GameHUD.CurrentBaitHook.InventorySlot.BaitZero) == -1
                                ||
                                player.inventory.hookinventory.GetSelectedBait(GeneralUI.GameHUD.CurrentBaitHook.InventorySlot.BaitOne) == -1)
                            {
                                SpecialNotInUseButInDefaultBaitState = true;
                            }

                        }
                        if (SpecialNotInUseButInDefaultBaitState)
                        {
                            // If some of the bait is held, or ForceWatchAdvert is set, the button
                            // shows the default-bait state; otherwise it offers the advert button.
                            if (player.inventory.hookinventory.GetNumberHeld(true,GameFlags.DefaultBait_FishFlakes,true) >0 || FlagSettings.ForceWatchAdvert)
                            {
                                Usebutton.SetAsDefaultBait();
                            }
                            else
                            {
                                Usebutton.SetGetWithAdvertButton();
                            }
                        }
                    }

                    break;
                case ProductType.Hook:

                    if (Index == player.inventory.hookinventory.GetSelectedHook())
                    {
                        // The default hook shows the default state instead of the in-use state.
                        if (Index == GameFlags.DefaultBait_HookIndex)
                        {
                            Usebutton.SetAsDefaultBait();
                        }
                        else
                        {
                            Usebutton.SetInUse(true);
                        }
                    }
                    // The default hook counts as usable even when none are held.
                    if (player.inventory.hookinventory.GetNumberHeld(Index, false, true) > 0 
                        || Index == GameFlags.DefaultBait_HookIndex)
                    {
                        HasThisItemToUse = true;
                    }
                    break;
                case ProductType.Rods:

                    if (Index == player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetCurrentHerosRodIndex(player))
                    {
                        Usebutton.SetInUse(true);
                    }
                    if (player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].IsThisRodUnlockedIndex(Index))
                    {
                        HasThisItemToUse = true;
                    }

                    int PlByLvl, PlLvl;

                    // The too-low-level state is applied to the same button after any in-use state
                    // set above.
                    if (!player.herocontainer.HeroCanUseThisRod(Index,out PlByLvl,out PlLvl))
                    {
                        Usebutton.SetPlayerNotHighEnoughLevel();
                    }


                    break;
            }
        }

        public bool UpdateUseButtonManager(Vector2 Offset, Player player, float DeltaTime,out int CannotUseRodLowLevel)
        {
            // Stays -1 unless a rod tap is refused because of the hero's level.
            CannotUseRodLowLevel = -1;
            bool MadeTouch = false;
            if (HasThisItemToUse)
            {
                // Taps are read only while the button is shown.
                MadeTouch = Usebutton.UpdateAmazBuyButton(player, Offset, DeltaTime,false);

                if (MadeTouch)
                {
                    switch (producttype)
                    {
                        case ProductType.Bait:
                            // Tapping a bait that sits in either slot calls SetSelectedBait(-1,
                            // ArrayIndex); any other bait calls SetSelectedBait(ArrayIndex, -1).
                            // Both paths set SwitchedBaitInStore.
                            if (ArrayIndex == player.inventory.hookinventory.GetSelectedBait(GeneralUI.GameHUD.CurrentBaitHook.InventorySlot.BaitOne)
                                ||
                                ArrayIndex == player.inventory.hookinventory.GetSelectedBait(GeneralUI.GameHUD.CurrentBaitHook.InventorySlot.BaitZero))
                            {
                                player.inventory.hookinventory.SetSelectedBait(-1, ArrayIndex);
                                player.livestats.SwitchedBaitInStore = true;
                            }
                            else
                            {
                                player.livestats.SwitchedBaitInStore = true;

                                player.inventory.hookinventory.SetSelectedBait(ArrayIndex, -1);
                            }
                            break;

                        case ProductType.Hook:
                            if (ArrayIndex == player.inventory.hookinventory.GetSelectedHook())
                            {
                                // Unequipping a hook falls back to the default hook rather than
                                // leaving none.
                                player.inventory.hookinventory.SetSelectedHook(GameFlags.DefaultBait_HookIndex);
                            }
                            else
                            {
                                player.inventory.hookinventory.SetSelectedHook(ArrayIndex);
                            }
                            break;

                        case ProductType.Rods:

                            int PlByLvl, PlLvl;
                            if (!player.herocontainer.HeroCanUseThisRod(ArrayIndex, out PlByLvl, out PlLvl))
                            {
                                // The player level from HeroCanUseThisRod is returned through
                                // CannotUseRodLowLevel, and the rod selection is left unchanged.
                                CannotUseRodLowLevel = PlLvl;
                            }
                            else
                            {
                                player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].SetSelectedRodForCurrentHero(player, ArrayIndex);
                            }
                            break;
                    }



                }
            }

            // True whenever the button was tapped, including when a rod was refused.
            return MadeTouch;
        }

        public void DrawUseButtonManager(Vector2 Offset)
        {
            if (HasThisItemToUse)
            {
                Usebutton.DrawAmazBuyButton(Offset);
            }
        }

        public void SetPositionsOnRotate(Vector2 Position)
        {
            // Portrait pins X at 750 and landscape takes the caller's X; Y always comes from the
            // caller.
            Vector2 VForLandscape = new Vector2(750, Position.Y);
            if (Orientation.IsLandscape)
            {
                VForLandscape.X = Position.X;
            }
            Usebutton.SetPositionsOnRotate(VForLandscape,false);
        }
    }
}
