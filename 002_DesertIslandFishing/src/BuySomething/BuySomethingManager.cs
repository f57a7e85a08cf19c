/*
 * Shows a purchase pop-up for a buy type chosen beforehand through the static SetType. An
 * inventory slot uses the slot price; any other type shows a fish icon. The constructor picks the
 * cost and pop-up text by type and attaches a spender to the pop-up. Each update runs the pop-up.
 * When it reports a spend and nothing has been bought yet, an inventory slot or recast purchase is
 * applied once. When the pop-up reports it is done, or a recast is bought, the device page is
 * lerped off.
 */
using System;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.GeneralUI.DeviceInformation;
using DesertIslandFishing.HeroSelection.HeroInfo;
using SEngine;
using DesertIslandFishing.GeneralUI.Spender;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using TaldeVan;

namespace DesertIslandFishing.BuySomething
{
    class BuySomethingManager
    {
        BaseDevicePageHandler devicehandler;
        BGroundPix Bg;

        InformativePopUp informatuvepopup;

        /// <summary>
        /// Set when a purchase is applied. While it is true, further spend reports from the pop-up
        /// are ignored.
        /// </summary>
        public bool HasPurchasedSomething;

        FishIconHolder fishicon;

        /// <summary>
        /// This is static, so SetType can run before a manager exists. The value stays in place for
        /// later managers until SetType is called again.
        /// </summary>
        static BuyType buy_type;


        public BuySomethingManager(Player player)
        {
            devicehandler = new BaseDevicePageHandler(false);

            
            // The cost defaults to the GetRC value. It is replaced by the slot price only for an
            // inventory slot purchase.
            int cost = player.livestats.GetRC();
            if (buy_type == BuyType.InventorySlot)
            {
                informatuvepopup = new InformativePopUp(SEngine.Localization.Localization.GetText(1618).ToUpper(), player);
                cost = player.livestats.GetPCForInventorySlot(player);
            }
            else
            {
                // Only non-slot purchases get a fish icon. A null fishicon is what tells drawing
                // and rotation to skip it.
                fishicon = new FishIconHolder(player);
                informatuvepopup = new InformativePopUp(SEngine.Localization.Localization.GetText(1621).ToUpper(), player);
                fishicon.SetPositionsOnRotate();
            }
            SpenderManager spendmanager = new SpenderManager(cost, false,player);
            informatuvepopup.AddSpend(spendmanager, player);
            Bg = new BGroundPix();
            HasPurchasedSomething = false;
        }

        public static void SetType(BuyType _buytype)
        {
            buy_type = _buytype;
        }

        public void UpdateBuySomethingManager(float DeltaTime,Player player, TaldeVanManager iapmanager)
        {
            if (Orientation.RotationFlippedThisFrame) SetPositionsOnRotate(player);

            bool deviceleft;
            bool _native = false;
            bool spend = false;

            // yes reports that the pop-up is done, _native is set through ref, and spend reports
            // that the player paid.
            bool yes = informatuvepopup.UpdateInformativePopUp(DeltaTime,devicehandler.Offset, player,ref _native,iapmanager,out spend);

            if (spend && !HasPurchasedSomething)
            {
                if (buy_type == BuyType.InventorySlot)
                {
                    HasPurchasedSomething = true;
                    player.collection.BuyInventorySlot();
                }
                else if (buy_type == BuyType.ReCast)
                {
                    DesertIslandFishing.Utils.Analytics_Folder.UsePearlAnalytics.AnalyticsPurchaseType = DesertIslandFishing.Utils.Analytics_Folder.UsePearlAnalytics.PurchaseType.BuyRetryFish;
                    HasPurchasedSomething = true;
                    GameFlags.LerpOffShortcutsDuringCastNow = true;
                    GameFlags.LerpOnJournal_AFterCatch = false;
                    // The previous and next states are both set to fishing setup, and a state
                    // check is forced, so the game goes straight into a new cast.
                    Game1.Previousgamestate = GAMESTATE.FishingGameSetUp;
                    Game1.SetNextGameState(GAMESTATE.FishingGameSetUp);
                    Game1.ForceCheckStateSwitch = true;
                    player.livestats.SetWillRecast();
                    // Setting yes makes a recast also lerp the device page off below.
                    yes = true;
                }
            }

            devicehandler.UpdateBaseDevicePageHandler(DeltaTime, player,out deviceleft);

            // An inventory slot purchase sets the journal to lerp on after the catch and tells the
            // results screen to recheck slots. This happens before the page lerps off.
            if (_native || yes)
            {
                if (buy_type == BuyType.InventorySlot)
                {
                    GameFlags.LerpOnJournal_AFterCatch = true;
                    player.livestats.RecheckInventorySLotsOnResultsSCreen = true;
                }
                devicehandler.ForceLerpOff();
            }
        }

        public void DrawBuySomethingManager()
        {
            Bg.DrawBGroundPix(devicehandler.Offset);
            informatuvepopup.DrawInformativePopUp(devicehandler.Offset, fishicon != null, false);
            devicehandler.DrawBaseDevicePageHandler();
            if (fishicon != null)
            {
                // The fish icon is hidden while the pop-up is showing its shop.
                if (!informatuvepopup.ShowingShop) fishicon.DrawFishIconHolder(devicehandler.Offset);
            }
        }

        public void SetPositionsOnRotate(Player player)
        {
            Bg.SetPositiinsOnRotate();
            informatuvepopup.SetPositionsOnRotate(player);

            if (fishicon != null)
                fishicon.SetPositionsOnRotate();
        }
    }
}
