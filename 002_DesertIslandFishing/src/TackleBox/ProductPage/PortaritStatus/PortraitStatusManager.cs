/*
 * Chooses and draws a small status icon over a tackle-box product portrait. The constructor reads
 * the player's held count and equip state for the product, settles on one ObjectStatus, and picks
 * the matching sprite-sheet region. A HeldCounter is created only when the item ends up in the
 * HasSomeInInventory state. The owning product then calls SetPositionOnRotate, the per-frame
 * update and draw, and CheckCountOnSellFish when counts may have changed. Each of these passes
 * through to the counter only if it exists.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.TackleBox.RowContainer;



namespace DesertIslandFishing.TackleBox.ProductPage.PortaritStatus
{
	class PortraitStatusManager : GameObject
	{
        /// <summary>
        /// The single state shown by the icon; None draws nothing and leaves DrawRect untouched.
        /// </summary>
        enum ObjectStatus
        {
            Equiped,                    //for bait, hooks
            HasSomeInInventory,
            IsNeededToCompleteAPartialSet,

            HasPurchasedThisRod,		//for rods in rods page

            None,
        }


        ObjectStatus objectstatus;
        /// <summary>
        /// Count reported by the inventory; forced to 0 for equipped bait and hooks so they show
        /// the equipped icon instead of a counter.
        /// </summary>
        int Held;

        HeldCounter heldcounter;

        public PortraitStatusManager(ProductType type, Player player, int Index)
        {
            Held = player.inventory.GetHeldCountFromTypeAndIndex(type, Index, player, true);

            objectstatus = ObjectStatus.None;


            // An index of -1 or below skips all checks and SetRectangle, leaving the status None
            // so nothing is drawn.
            if(Index > -1)
            {
                if (type == ProductType.Bait)
                {

                    // Either the primary or the secondary selected bait counts as equipped.
                    if (Index == player.inventory.hookinventory.SelectedSecondaryBait || Index == player.inventory.hookinventory.SelectedBait)
                    {
                        objectstatus = ObjectStatus.Equiped;

                        Held = 0;
                    }
                }
                else if (type == ProductType.Hook)
                {
                    if (Index == player.inventory.hookinventory.GetSelectedHook())
                    {
                        objectstatus = ObjectStatus.Equiped;

                        Held = 0;

                    }
                    
                }
                else if (type == ProductType.Rods)
                {
                    // The equipped rod and rod ownership are both read from the currently selected
                    // hero's rodinfo entry; being equipped is checked before being unlocked, so it
                    // takes precedence.
                    if (Index == player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetCurrentHerosRodIndex(player))
                    {
                        objectstatus = ObjectStatus.Equiped;
                    }
                    else if (player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].IsThisRodUnlockedIndex(Index))
                    {
                        objectstatus = ObjectStatus.HasPurchasedThisRod;
                    }
                }


                // Held is not zeroed in the rod branch, so any positive count here replaces
                // Equiped or HasPurchasedThisRod and adds a counter.
                if (Held > 0)
                {
                    objectstatus = ObjectStatus.HasSomeInInventory;
                    heldcounter = new HeldCounter(Index, type, Held);
                }

                SetRectangle();
            }

        }

		/// <summary>
		/// Only refreshes the number on an existing counter; the status and icon chosen in the
		/// constructor are kept.
		/// </summary>
		public void CheckCountOnSellFish(ProductType type, Player player, int Index)
		{
			if (heldcounter != null)
			{
				Held = player.inventory.GetHeldCountFromTypeAndIndex(type, Index, player, true);
				heldcounter.CheckCountOnSellFish(Held);
			}
		}

        void SetRectangle()
        {
            // Equipped and held icons use 24-pixel regions, the other two use 6-pixel ones; None
            // falls through with no region set.
            switch (objectstatus)
            {
                case ObjectStatus.Equiped:
                    DrawRect = new Rectangle(429, 105, 24, 24);

                    break;
                case ObjectStatus.HasSomeInInventory:
                    DrawRect = new Rectangle(461, 105, 24, 24);

                    break;
                case ObjectStatus.IsNeededToCompleteAPartialSet:
                    DrawRect = new Rectangle(451, 105, 6, 6);

                    break;

                case ObjectStatus.HasPurchasedThisRod:
                    DrawRect = new Rectangle(454, 105, 6, 6);

                    break;

            }
        }


        public void UpdatePortraitStatusManager(float DeltaTime)
        {
            // Only updates when a counter exists.
            if (heldcounter != null)
                heldcounter.UpdateHeldCounter();
        }

        public void DrawPortraitStatusManager(Vector2 Offset)
        {
            // The counter draws at the same offset after the icon, so it sits on top of it.
            if (objectstatus != ObjectStatus.None)
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);

                if (heldcounter != null)
                {
                    heldcounter.DrawHeldCounter(Offset);
                }

            }
        }

        public void SetPositionOnRotate(Player player)
        {
            // Same scale rule as the product picture: the rotation scale for 3, enlarged by the
            // Steam factor in landscape. The counter is handed this scale so both stay in
            // proportion.
            scale = OrientationMath.GetScaleToMatchRotation(3);
            if (Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }

            DrawOrigin = new Vector2(34, 34);


            if (heldcounter != null)
                heldcounter.SetPositionOnRotate(scale, player);
        }
    }
}
