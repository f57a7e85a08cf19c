/*
 * Shows a product's price as text, or as a sprite once SetInfinite has been called. Coin prices
 * are coloured by whether the player can afford them, and this is rechecked only when the
 * inventory reports a coin change. Premium prices skip that check. The text itself is built in
 * SetPositionsOnRotate, so changes made by SetPremium appear only after that method next runs.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.TackleBox.RowContainer.Products;
using DesertIslandFishing.TackleBox.RowContainer;

namespace DesertIslandFishing.TackleBox.RowContainer.Products.Text
{
    class TB_Price : GameObject
    {
        string DrawThis;
        int Price;
        bool IsInfinite, Premium;


        public TB_Price(int Cost, Player player, bool _IsPearlSpend = false)
        {
            Premium = _IsPearlSpend;
            Price = Cost;
            SetAllColours(ColourData.AmazoniantextTextBlue);

            CheckCost(player);
        }

        public void SetPremium(int Index, ProductType producttype)
        {
            // Three premium indices get fixed prices of 100, 200 and 300. Any other index keeps
            // its price but is still marked premium.
            if (Index == GameFlags.NRB)
            {
                Price = 100;
            }
            else if (Index == GameFlags.NVRB)
            {
                Price = 200;
            }
            else if (Index == GameFlags.NURB)
            {
                Price = 300;
            }
            Premium = true;
            // Premium prices set here are drawn white. A price constructed as premium keeps the
            // blue set in the constructor.
            SetAllColours(Vector3.One);
        }

        public void SetInfinite()
        {
            IsInfinite = true;
            // Once the price is infinite, DrawPrice draws this sprite with a top-left origin
            // instead of the text.
            DrawRect = new Rectangle(43, 54, 15, 7);
            DrawOrigin = Vector2.Zero;
        }

        public void UpdatePrice(Player player)
        {
            if (player.inventory.CoinsChanged)
            {
                CheckCost(player);
            }
        }

        void CheckCost(Player player)
        {
            if (!Premium)
            {
                // A price counts as affordable when coins exactly equal it, for example 50 coins
                // for a price of 50.
                if (player.inventory.GetCoins(true) >= Price)
                {
                    SetAllColours(ColourData.AmazoniantextCanAffordGreen);
                }
                else
                {
                    SetAllColours(ColourData.AmazoniantextUnaffordable);
                }
            }
        }

        public void DrawPrice(Vector2 Offset)
        {
            if (IsInfinite)
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
            }
            else
            {
                TextFunctions.DrawTextWithDropShadow(DrawThis, scale,
                    vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch,false,false);
            }
        }

        public void SetPositionsOnRotate(Vector2 Positon)
        {
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3, false);
            if (Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }
            DrawThis = "$" + Price;
            vLocation = Positon;

            if (Premium)
            {
                // Premium replaces the dollar prefix with "p:", giving for example "p:200".
                DrawThis = "p:"+Price;
            }
        }



    }
}
