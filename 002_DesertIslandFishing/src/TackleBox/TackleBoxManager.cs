/*
 * Runs the tackle box shop screen, which slides in and shows one of three views chosen by state.
 * These are the store's product rows, a product page, or a fish info page opened from a product
 * page. Each view's update can move state one level in or out, and entering a page calls
 * SetPositionsOnRotate so it is laid out. Other code can open a product through the static
 * shortcut fields or close the shop through GameFlags.ForceExitShop. The top bar updates every
 * frame and is drawn unless the informative pop-up is showing the shop.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.TackleBox.AmazonianTopBar;
using DesertIslandFishing.TackleBox.ProductPage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using TaldeVan;
using System;

namespace DesertIslandFishing.TackleBox
{
    class TackleBoxManager
    {
        /// <summary>
        /// Static so they can be set before this screen exists; in Store, a shortcut product other
        /// than None lets CheckForce open that product's page.
        /// </summary>
        public static int ShortCutToThisListing = -1;
        public static RowContainer.ProductType shortcuttothisproduct = RowContainer.ProductType.None;

        MobileDeviceFrame device;
        LerpHandler_Float lerper;
        Vector2 Offset;
        bool Exiting;
        BGroundPix bgoverlay;

       

        AmazonianTopBarManager topbar;
        ProductRows productrows;

        ProductPageManager productpagemanager;

        bool ShowingFishSummary;
        ProductPageManager FISHSummaryProductPageManager;

        TackleBoxState state;

        TackleBoxControllerMatrix tackleboxcontroller;

        public TackleBoxManager(Player player)
        {
            bgoverlay = new BGroundPix();
            GameHudManager.ShortCutManagerIsSwitchingState = false;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1024f, 0f, 3f, true);
            Exiting = false;

            Game1.gamestate = GAMESTATE.TackleView;

            device = new MobileDeviceFrame();


            topbar = new AmazonianTopBarManager(player);
            productrows = new ProductRows(player);
            // No page exists yet, so only the top bar, rows and background are laid out here.
            SetPositionsOnRotate(player);
            ShowingFishSummary = false;


            tackleboxcontroller = new TackleBoxControllerMatrix(productrows);

        }

        public void UpdateTackleBoxManager(float DeltaTime, Player player, TaldeVanManager iapmanager)
        {
            bool ShowOverButHoldOn = false;
            if(SEngine.Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate(player);
            }

            tackleboxcontroller.UpdateTackleBoxControllerMatrix( player, DeltaTime,productrows);




            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 0f);


            // Checked even while sliding in, before any other input.
            if(state == TackleBoxState.Store && shortcuttothisproduct != RowContainer.ProductType.None)
            {
                productrows.CheckForce(ref state, ref productpagemanager, player);
                if(state == TackleBoxState.ProductPage)
                {
                    SetPositionsOnRotate(player);
                }
            }

            if(lerper.Value == 0f && Exiting == false)
            {
                if(state == TackleBoxState.Store)
                {
                    // Can switch state to ProductPage and hand back a new page manager through the
                    // refs.
                    productrows.UpdateProductRows(Offset, player, DeltaTime, ref state, ref productpagemanager);

                   if(state == TackleBoxState.ProductPage)
                    {
                        SetPositionsOnRotate(player);
                    }
                }


                if(state == TackleBoxState.ProductPage)
                {

                    bool exitpageandlerpback = false;
                    int FishIndexForProductPage = -1;
                 
                    // A true return goes back to the store. Otherwise, exitpageandlerpback resets
                    // the page, lays it out again and refreshes the row costs for its product
                    // type.
                    if (productpagemanager.UpdateProductPageManager(Offset, player, DeltaTime, out exitpageandlerpback, ref ShowOverButHoldOn, iapmanager, ref FishIndexForProductPage))
                    {

                        state = TackleBoxState.Store;
                    }
                    else if (exitpageandlerpback)
                    {
                        productpagemanager.Reset(player);
                        SetPositionsOnRotate(player);
                        productrows.RefreshCosts(player, productpagemanager.producttype);
                    }


                    //we are checking through this to go one level deep.  Not cool but we load a new info product page with only the fish index for the item.
                    if(FishIndexForProductPage > -1)
                    {
                        FISHSummaryProductPageManager = new ProductPageManager( RowContainer.ProductType.Fish,player,FishIndexForProductPage);
                        state = TackleBoxState.FIshInfoPage;
                        SetPositionsOnRotate(player);
                    }
                }

                if (state == TackleBoxState.FIshInfoPage)
                {
                    int ignore = -1;
                    bool exitpageandlerpback = false;

                    // The fish index output is discarded; a true return goes back to the product
                    // page as it was left.
                    if (FISHSummaryProductPageManager.UpdateProductPageManager(Offset, player, DeltaTime, out exitpageandlerpback, ref ShowOverButHoldOn,iapmanager,ref ignore))
                    {

                        state = TackleBoxState.ProductPage;
                    }
                }


                bool ExitButtonHit;

                device.UpdateDevice(Offset, player, DeltaTime, out ExitButtonHit);
                // ForceExitShop is cleared when used, so it triggers one exit.
                if (MobileDeviceFrame.CheckExitButton(player) || ExitButtonHit || GameFlags.ForceExitShop)
                {
                    GameFlags.ForceExitShop = false;


                    Exiting = true;
                    LerpOff();
                }
            }

            
            if (Exiting && lerper.Value > 1024f)
            {
                MobileDeviceFrame.DeviceExitComplete();
            }

            // Updated every frame, even while sliding or exiting.
            topbar.UpdateAmazonianTopBarManager(DeltaTime,player);
        }

        void LerpOff()
        {
            lerper.SetLerp(false, 0f, 500f * 3f, 3f, true);
        }


        public void DrawTackleBoxManager()
        {


            bgoverlay.DrawBGroundPix(Offset);


            switch(state)
            {
                case TackleBoxState.Store:
                    productrows.DrawProductRows(Offset);
                    break;
                case TackleBoxState.ProductPage:
                    productpagemanager.DrawProductPageManager(Offset);
                    break;
                case TackleBoxState.FIshInfoPage:
                    FISHSummaryProductPageManager.DrawProductPageManager(Offset);
                    break;
            }

            //It being null is not an issue on neccesary because the program will make it null if it is not needed.
           if(ProductPage.ProductPageManager.informatuvepopup == null || ProductPage.ProductPageManager.informatuvepopup.ShowingShop == false)
            {
                topbar.DrawTopBarManager(Offset);

            }
           
            if(device == null)
            {
                throw new System.Exception("device is null in draw tacklebox call");
            }

            device.DrawDevice(Offset);
        }

        void SetPositionsOnRotate(Player player)
        {


            // The top bar sets TopBuffer, which the product page uses before the rows change it by
            // ref. NormalTopBuffer keeps the top bar's value for the fish info page. Pages not yet
            // created are skipped and get laid out when opened.
            float TopBuffer = 0f;

            float uiScale = SceneData.GetShopIconSizeMultplier();


            topbar.SetPositionsOnRotate(ref TopBuffer, player);

            float NormalTopBuffer = TopBuffer;


            if (productpagemanager != null)
            {
                productpagemanager.SetPositionsOnRotate(TopBuffer, player);
            }

            productrows.SetPositionsOnRotate(ref TopBuffer, uiScale, player);
          

            if(FISHSummaryProductPageManager != null)
            {
                FISHSummaryProductPageManager.SetPositionsOnRotate(NormalTopBuffer, player);
            }

           

            bgoverlay.SetPositiinsOnRotate();

        }











    }
}
