/*
 * Handles one spend offer inside a popup: it shows the player's current currency and a spend
 * button, and on a press tries to charge either coins or the other currency. UpdateSpenderManager
 * returns true only when the charge succeeds. It signals through ForceExit when the caller should
 * leave, either because a non-gold price cannot be afforded or after a gold purchase.
 * SetPositionsOnRotate sets the vertical offset of the button row that both update and draw use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using SEngine;

namespace DesertIslandFishing.GeneralUI.Spender
{
    class SpenderManager
    {
        /// <summary>
        /// Stored as three times the requested price and divided by three before charging, so the
        /// charge equals the constructor value; for example, 400 is stored as 1200 and charged as
        /// 400.
        /// </summary>
        int AmmountToSpend;
        bool IsGold;

        Vector2 SpendButtonCollectionPosution;

        CurrentlyHeldCurrency heldvalue;
        CostToSpend spendthismuch;

        SpendButtonHolder spendbutton;

        public Vector2 vLocation;
        public SpenderManager(int ValuToSpend, bool _IsGold, Player player)
        {
            vLocation = Vector2.Zero;

            AmmountToSpend = ValuToSpend * 3;
            IsGold = _IsGold;
            spendbutton = new SpendButtonHolder(ValuToSpend, _IsGold, player);
            heldvalue = new CurrentlyHeldCurrency(_IsGold, player);
        }

        public bool UpdateSpenderManager(Vector2 Offset, Player player, float DeltaTime, ref bool ForceExit)
        {
            // The non-short-circuit | makes both parts update every frame, even when the button
            // has already reported a press.
            if (spendbutton.UpdateSpendButtonHolder(Offset + vLocation + SpendButtonCollectionPosution, player, DeltaTime)
                | heldvalue.UpdateCurrentlyHeldCurrency(DeltaTime, Offset + vLocation, player))
            {
                player.ClearAllInput();

                // An unaffordable gold price does nothing and returns false, which leaves the
                // popup open.
                if (spendbutton.spendbutton.CanAfford == false)
                {
                    if (IsGold == false)
                    {
                        ForceExit = true;
                    }
                }
                else
                {
                   bool CanSpend = false;
                    

                    if(IsGold == true)
                    {
                        if(player.inventory.TryToSpendCoins(AmmountToSpend / 3))
                        {
                            CanSpend = true; ForceExit = true;
                        }
                    }
                    else
                    if (player.inventory.TryToPl(AmmountToSpend/ 3, player.stats.analyticsProgress ))
                    {
                        CanSpend = true;
                    }
                    
                    // CanSpend stays false when the inventory refuses the charge, so the method
                    // falls through to return false.
                    if(CanSpend)
                    {

                        return true;
                    }
                }
            }
            return false;
        }

        public void DrawSpenderManager(Vector2 Offset)
        {
            heldvalue.DrawCurrentlyHeldCurrency(Offset + vLocation);
            spendbutton.DrawSpendButtonHolder(Offset + vLocation + SpendButtonCollectionPosution);
        }

        public void SetPositionsOnRotate(Player player)
        {
            spendbutton.SetPositionsOnRotate();


            heldvalue.SetPositionsOnRotate(player);


            // The default of 85 is always replaced below: landscape scales it by the upward screen
            // ratio and portrait uses 64. Only Y is ever set, so the button row sits directly
            // below vLocation.
            SpendButtonCollectionPosution.Y = 85;

            if(Orientation.IsLandscape)
            {
                SpendButtonCollectionPosution.Y = 85 * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                SpendButtonCollectionPosution.Y = 64;
            }

        }
    }
}
