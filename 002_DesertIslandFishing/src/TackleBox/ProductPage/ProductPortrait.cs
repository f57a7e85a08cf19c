/*
 * Wraps a ProductManager that shows the product's icon frame on the product page, building it from
 * the sprite sheet and data that match the product type. Tap checks and drawing shift the caller's
 * offset down by half the frame's height. A purchase starts a pop animation whose current value
 * scales the drawn width. UpdateProductManagerLerper ticks that animation separately from
 * UpdateProductManager, so both must be called each frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing;
using DesertIslandFishing.Rods;
using DesertIslandFishing.TackleBox.RowContainer;
using DesertIslandFishing.TackleBox.RowContainer.Products;
using SEngine;

namespace DesertIslandFishing.TackleBox.ProductPage
{
    class ProductPortrait
    {
        TackleBox.RowContainer.Products.ProductManager productManager;
        Vector2 VerticalOffsetToCenter;
        SEngine.Lerp.PopLerper poplerper;
        /// <summary>
        /// producttype must be one of the four handled types. Otherwise productManager stays null
        /// and the calls after the branches throw.
        /// </summary>
        public ProductPortrait(ProductType producttype, Player player, int Index)
        {
            if (producttype == ProductType.Rods)
            {
                productManager = new TackleBox.RowContainer.Products.ProductManager(RodData.rod_entries[Index].IconRect,
                    AssetContainer.RodSheet_StartigRod, 0, Index);
                bool HeroHasThis;
                // Rods take their shop state from the rod info of the currently selected hero.
                productManager.SetUpForRodInShop(player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetRod(Index), player, out HeroHasThis);
            }
            else if (producttype == ProductType.Hook)
            {
                productManager = new TackleBox.RowContainer.Products.ProductManager(player.livestats.hookbaitdata.Hooks[Index].GetSmallRectangle(),
                    AssetContainer.BaitSheet, 0, Index);
                productManager.SetUpForShop(player.livestats.hookbaitdata.Hooks[Index], player);
            }
            else if (producttype == ProductType.Bait)
            {
                productManager = new TackleBox.RowContainer.Products.ProductManager(player.livestats.hookbaitdata.Baits[Index].GetSmallRectangle(),
                    AssetContainer.BaitSheet, 0, Index);
                productManager.SetUpForShop(player.livestats.hookbaitdata.Baits[Index], player);
            }
            else if (producttype == ProductType.Fish)
            {
                productManager = new TackleBox.RowContainer.Products.ProductManager(player.fishdata.fish[Index].IconRect,
                    AssetContainer.FishTexture, 0, Index);
                // Fish are set up from the player's collection entry at the same index, not from
                // shop data.
                productManager.SetUpForFishListing(player.collection.collectionentries[Index], player);
            }

            productManager.DisableName();
            // Runs here so VerticalOffsetToCenter is set before the first tap check or draw.
            SetPositionsOnRotate(player);
        }

        public void CheckCountOnSellFish(ProductType type, Player player)
        {
            productManager.CheckCountOnSellFish(type, player);
        }


        public void CheckStatus(ProductType type, Player player)
        {
            
            productManager.CheckStatus(type, player);
        }
        public void MadePurchase()
        {
            // A new lerper replaces the old one, so a purchase during a running pop restarts the
            // animation.
            poplerper = new SEngine.Lerp.PopLerper(0, 1.5f, 1, 0.4f, 0.2f, 0, null);
            
        }
        public void SetLocked()
        {
            productManager.SetLocked();
        }

        public void UpdateProductManagerLerper(float DeltaTime)
        {
            if (poplerper != null)
            {
                poplerper.OnUpdate(DeltaTime);
            }
        }

        public void UpdateProductManager(Vector2 Offset, Player player, float DeltaTime)
        {
            productManager.UpdateProductManager(DeltaTime, player, Offset);
        }

        public bool CheckForTap(Vector2 Offset, Player player)
        {
            bool OutPut = productManager.CheckForTap(Offset + VerticalOffsetToCenter, player);


            return OutPut;
        }

        public bool CheckForReleaseTaps(Vector2 Offste, Player player, bool IgnoreDragLength)
        {
            bool OutPut = productManager.CheckForReleaseTaps(Offste + VerticalOffsetToCenter, player, IgnoreDragLength);



            return OutPut;
        }


        public void DrawProductManager(Vector2 Offset)
        {
            float LerpWidth = 1;

            if (poplerper != null)
            {
                // With no purchase made, the width factor stays at 1.
                LerpWidth = poplerper.CurrentValue;
            }
            productManager.DrawProductManager(Offset + VerticalOffsetToCenter, LerpWidth);
        }

        public float GetCentre()
        {
            return productManager.GetPortraitCentre();
        }


        public Vector2 GetSizeOfFrame()
        {
            return productManager.GetSizeOfFrame();
        }

        public void SetPositionsOnRotate(Player player)
        {
            productManager.SetPositionsOnRotate(player);
            // Recomputed from the resized frame on every rotation.
            VerticalOffsetToCenter.Y = productManager.productframe.VScale.Y * 0.5f;
        }
    }
}
