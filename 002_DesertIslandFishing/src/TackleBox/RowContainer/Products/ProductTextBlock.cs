/*
 * Holds the name and, where relevant, the price lines drawn on a product tile. Each constructor
 * fits one kind of entry: a generic cost and name, a hook or bait from the shop, a fish in the
 * player's collection, or a rod's next upgrade. PriceDisabled hides the price. The fish
 * constructor never creates a price, so update checks it for null while draw and layout sit behind
 * that flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Localization;
using DesertIslandFishing.Rods;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.TackleBox.RowContainer.Products.Text;
using DesertIslandFishing.HookBait;
using DesertIslandFishing.PlayerDir.HeroData;

namespace DesertIslandFishing.TackleBox.RowContainer.Products
{
    class ProductTextBlock
    {
        private TB_Price price;
        private ProductName productname;

        bool NameDisabled;
        bool PriceDisabled;



        /// <summary>
        /// Generic block with a given cost and name.
        /// </summary>
        public ProductTextBlock(Player player, int Cost, string ProductName)
        {
            price = new TB_Price(Cost, player);
            productname = new ProductName(ProductName);

        }

        /// <summary>
        /// Passes straight to the price, so it needs a block built with one.
        /// </summary>
        public void SetPremium(int ProductIndex, ProductType producttype)
        {
            price.SetPremium(ProductIndex, producttype);
        }
        public ProductTextBlock(HookBaitEntry hookbait, Player player)
        {
            if (hookbait.IsHook == false)
            {
                // Baits with these three UIDs show half the cost, rounded down by integer division
                // (75 shows 37), and pass true to the price.
                if (hookbait.UID == 35 || hookbait.UID == 36 || hookbait.UID == 37)
                {
                    int halfcost = hookbait.GetCost();
                    halfcost = halfcost / 2;

                    price = new TB_Price(halfcost, player, true);
                }
                else
                {
                    price = new TB_Price(hookbait.GetCost(), player);
                }
            }
            else
            {
                price = new TB_Price(hookbait.GetCost(), player);
            }
             productname = new ProductName(hookbait.GetName());

            // UID 2 gets an infinite price whether it is a hook or a bait.
            if (hookbait.UID == 2)
            {
                price.SetInfinite();
            }
        }
        public ProductTextBlock(CollectionEntry thisfish, Player player)
        {
            PriceDisabled = true;

            // The held count picks the text. A positive count shows a localized label with the
            // count and the collection limit; otherwise one of two messages is shown, depending on
            // whether the inventory is full.
            int ProductName = thisfish.CurrentlyHeld.GetUnvallidatedValue();

            if (ProductName > 0)
            {
				// The count and the max are separated by a slash.
				productname = new ProductName(Localization.GetText(689) + ": " + ProductName + "/" + player.collection.GetMaxCanHold());
            }
            else
            {
                if (player.collection.IsPlayersInventoryFull(false))
                {
                    productname = new ProductName(Localization.GetText(691));
                }
                else
                {
                    productname = new ProductName(Localization.GetText(690));
                }
            }


            
        }
        public ProductTextBlock(RodStatus rodstatus, Player player, out bool ThisRodHasBeenFullyUpgraded)
        {


            // The out flag comes from the same lookup as the price; a fully upgraded rod keeps a
            // price object but hides it.
            price = new TB_Price(RodData.GetCostForNextUpgrade(rodstatus, out ThisRodHasBeenFullyUpgraded), player);


            if (ThisRodHasBeenFullyUpgraded)
            {
                PriceDisabled = true;
            }

            productname = new ProductName(RodData.rod_entries[(int)rodstatus.thisroddtype].GetName());


        }

        /// <summary>
        /// Updates the price when there is one; fish rows have no price.
        /// </summary>
        public void UpdateProductTextBlock(Player player, float dt)
        {
            if (price != null)
                price.UpdatePrice(player);
            // The name updates every frame whichever constructor built the block.
            productname.UpdateProductName(dt);
        }

        public void DisableName()
        {
            // One way: nothing here turns the name back on.
            if (!NameDisabled)
                NameDisabled = true;
        }

        public void DrawProductTextBlock(Vector2 ParentCenterPoint)
        {
            if (!NameDisabled)
                productname.DrawProductName(ParentCenterPoint);



            if (!PriceDisabled)
                price.DrawPrice(ParentCenterPoint);

        }

        public void SetPositionOnRotate(Vector2 SizeOfMain)
        {
            // Positions are relative to the tile centre: x is the left edge plus 10, with the name
            // at 24% and the price at 36% of the height below centre. A 180 by 240 tile gives x
            // -80, name 57.6 and price 86.4.
            float XPos = SizeOfMain.X * -0.5f;
            XPos += 10;

            float YPos = SizeOfMain.Y * 0.24f;
            productname.SetPositionsOnRotate(SizeOfMain, new Vector2(XPos, YPos));



            YPos = SizeOfMain.Y * 0.36f;

            
            // Skipped when hidden, which also avoids the null price of fish blocks.
            if (!PriceDisabled)
            {
                price.SetPositionsOnRotate(new Vector2(XPos, YPos));
            }


        }


        
    }



}
