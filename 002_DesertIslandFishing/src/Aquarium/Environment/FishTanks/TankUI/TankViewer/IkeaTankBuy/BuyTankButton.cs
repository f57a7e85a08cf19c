/*
 * Shows a single buy button for the tank on the current page and spends coins when it is pressed.
 * The price is GetCost(Page) * 10 + 100, computed the same way for the label, the affordability
 * setup and the spend, so a cost of 5 gives $150. Input is only read once AlphaMult reaches 1.
 */
using DesertIslandFishing.TackleBox.ProductPage;
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy
{
    class BuyTankButton
    {
        List<AmazBuyButton> buttons;
        int CurrentPage;

        public BuyTankButton(Player player, int Page)
        {
            buttons = new List<AmazBuyButton>();
            AmazBuyButton Button = new AmazBuyButton(false);
            buttons.Add(Button);
            SetPage(Page,player);
        }

        /// <summary>
        /// Returns whether the button fired, even when the coins could not be spent. WasSuccessBuy
        /// is only ever set to true here, never cleared.
        /// </summary>
        public bool UpdateBuyTankButton(Player player, float DeltaTime, float AlphaMult, int Page, ref bool WasSuccessBuy)
        {
            bool FireBuy = false;

            // A page change resets the button's price and text before any input is read.
            if (Page != CurrentPage)
            {
                SetPage(Page, player);
            }

            if (AlphaMult >= 1)
            {
                for (int i = 0; i < buttons.Count; i++)
                {
                    FireBuy = buttons[i].UpdateAmazBuyButton(player, Vector2.Zero, DeltaTime, true);
                    if (FireBuy)
                    {
                        if (buttons[i].CanAfford)
                        {
                            // The tank is assigned only after TryToSpendCoins succeeds.
                            if (player.inventory.TryToSpendCoins(player.aquariumstatus.GetCost(Page) * 10 + 100))
                            {
                                WasSuccessBuy = true;
                                player.aquariumstatus.AssignNewOne(Page);
                            }
                        }
                    }
                }
            }
            return FireBuy;
        }

        private void SetPage(int Page, Player player)
        {
            CurrentPage = Page;
            buttons[0].SetUpAsSpend(player.aquariumstatus.GetCost(Page) * 10 + 100, true, player);
            buttons[0].SetUpText("$" + (player.aquariumstatus.GetCost(Page) * 10 + 100), TankSummary.TextCly);
            SetPositionsOnRotate();
        }

        public void DrawBuyTankButton(float AlphaMult)
        {
            if (AlphaMult >= 1)
            {
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].DrawAmazBuyButton(Vector2.Zero);
                }
            }
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].SetPositionsOnRotate(new Vector2(800f, 600f), false);
            }
        }

    }
}
