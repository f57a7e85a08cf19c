/*
 * Runs the shop screen: a tinted background, a deals array, a back icon and, during a purchase, an
 * IAPPleaseWait overlay. When the deals array starts a purchase, the overlay is updated until it
 * goes inactive and the deals are then rebuilt. On the following update CheckPurchases hands any
 * ready purchases to the player. Leaving requires the back icon to fire and the deals array's
 * PressedBackIcon to agree.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using DesertIslandFishing.HeroSelection.HeroInfo;
namespace DesertIslandFishing.PalmPilot.Shop
{
    class ShopManager
    {
        DealsArray dealsarray;
        bool HasStartedPurchase;
        HomeIcon homeicon;
        ShopBG shopBG;
        DesertIslandFishing.HeroSelection.HeroInfo.BGroundPix Bg;
        IAPPleaseWait iapwaitmanager;
        public ShopManager(Player player, TaldeVan.TaldeVanManager taldeVanmanager)
        {
            Bg = new DesertIslandFishing.HeroSelection.HeroInfo.BGroundPix();
            dealsarray = new DealsArray( player, taldeVanmanager);
            homeicon = new HomeIcon( player);
            ((SEngine.BObject)Bg).SetAllColoursfromBytes(206, 254, 255);
            CheckPurchases(taldeVanmanager, player); //yes do a onetime check - why not
            taldeVanmanager.GetAlreadyPurchasedConsumables(player.iapuserContainer.iapuser);
            taldeVanmanager.RetryAllUnconsumedPurchases(player.iapuserContainer.iapuser, 10);
            // Layout runs last, once every member it touches exists.
            SetPostionsOnRotate();
        }
        /// <summary>
        /// For each purchase the manager reports as ready to consume, this scans
        /// player.livestats.sda.Alli for entries whose Identifier matches it. The scan does not
        /// stop at the first match, so every matching entry gets its own
        /// GiveStuffToPlayer_localConsume call. DooThis runs only when that call returns true, and
        /// the player is saved after each match whether it succeeded or not. An empty list skips
        /// everything, including the console message.
        /// </summary>
        static internal void CheckPurchases(TaldeVan.TaldeVanManager iapmanager, Player player)
        {
            List<TaldeVan.IAP_User.PurchaseEntry> HaventConsumed = iapmanager.GetPurchasesThatAreReadyToConsume_ByGame(player.iapuserContainer.iapuser);
            if (HaventConsumed.Count > 0)
            {
                for (int i = 0; i < HaventConsumed.Count; i++)
                {
                    //these consumable purchases have no Productentryfromcatalog setup on the player side anymore, only the purchase entry has currency tracking
                    bool RemoveFromList = false;
                    for (int j = 0; j < player.livestats.sda.Alli.Count; j++)
                    {
                        if (player.livestats.sda.Alli[j].Identifier == HaventConsumed[i].GetIdentifier())
                        {


                            RemoveFromList = true;
                            if (iapmanager.GiveStuffToPlayer_localConsume(HaventConsumed[i], player.iapuserContainer.iapuser))
                            {
                                player.livestats.sda.Alli[j].DooThis(player);
                            }

                            player.SaveThisPlayer( false, false, false); //instead of saving save title pref so that we can check if purchase has gone through next time we try to purchase

                        }
                    }
                }
                System.Console.WriteLine("Consume done!");
            }
        }
       public bool UpdateShopManager(Vector2 Offset, float DeltaTime, Player player, TaldeVan.TaldeVanManager iapmanager)
        {
            if (SEngine.Orientation.RotationFlippedThisFrame)
            { SetPostionsOnRotate(); }
            if (iapwaitmanager != null && iapwaitmanager.IsActive())
            {
                iapwaitmanager.UpdateIAPPleaseWait(DeltaTime,  player, iapmanager);
                // The overlay went inactive during this very update, so the deals are rebuilt and
                // laid out. CheckPurchases is skipped this frame because the else branch is not
                // reached; it runs on the next update.
                if (!iapwaitmanager.IsActive()) //just finished
                {
                    dealsarray = new DealsArray( player, iapmanager);
                    dealsarray.SetPositionsOnRotate();
                }
               
            }
            else if (HasStartedPurchase)
            {
               CheckPurchases(iapmanager, player);
                HasStartedPurchase = false;
            }
              
                // Count acts as the no-icon value. UpdateDealsArray can overwrite it through ref,
                // and that value is handed to the new overlay.
                PlayerDir.SData.ThisShopIconType whichicon = PlayerDir.SData.ThisShopIconType.Count;
            
              if ( dealsarray.UpdateDealsArray(DeltaTime,  player, Offset, iapmanager, ref whichicon))
              {
                  HasStartedPurchase = true;
                  iapwaitmanager = new IAPPleaseWait(whichicon);
              }

               // The back icon gets a zero offset rather than the screen offset.
               if (homeicon.UpdateHomeIcon( player, DeltaTime, Vector2.Zero))
                {
                    if (dealsarray.PressedBackIcon())
                    { return true; ; }
                }
            

            return false;

        }
       public void DrawShopManager(Vector2 Offset)
       {
           Bg.DrawBGroundPix(Offset);
           dealsarray.DrawDealsArray( Offset);
           homeicon.DrawHomeIcon(Offset);
           if (iapwaitmanager != null)
           {
               iapwaitmanager.DrawvIAPPleaseWait(Offset);
           }
         


       }
       public void SetPostionsOnRotate()
       {
           Bg.SetPositiinsOnRotate();
           homeicon.SetPositionsOnRotate();
           dealsarray.SetPositionsOnRotate();
       }

    }
}
