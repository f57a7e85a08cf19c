/*
 * Runs the journal screen as a small state machine over four views: a collection list, a trade
 * detail view that slides sideways, a fish product page drawn over both, and a premium spend
 * pop-up for buying an inventory slot. Each frame the controller matrix and sideways lerp update
 * first, then the top bar, so its YBase is current before the list, detail view and pop-up read
 * it. Selections come back as out and ref values from the list and detail view. Each view change
 * ends in SetPositionsOnRotate, which lays out only the parts that are active.
 */
using SEngine;
using SEngine.Lerp;
using Microsoft.Xna.Framework;
using SEngine.Localization;
using DesertIslandFishing.Utils.Analytics_Folder;

namespace DesertIslandFishing.Journal
{
    class JournalPageManager
    {
        Journal.TopBar.TopBarManager topbarmanager;
        Journal.Entries.EntryListManager entrylistmanager;

        LerpHandler_Float SidewaysLerper;
        Vector2 SidewaysLerpOffset;

        /// <summary>
        /// Tracks which primary view is active. The fish product page is tracked separately by
        /// ShowingFishDetailView and can sit over either view.
        /// </summary>
        ScreenState screenstate;

        DetailView.J_DetailViewManager detailview;

        /// <summary>
        /// Set while the detail view slides back to the list. Detail updates are paused until the
        /// lerp value reaches 0.
        /// </summary>
        bool ReturnToPrimaryView;


        bool ShowingFishDetailView;
        TackleBox.ProductPage.ProductPageManager FISHSummaryProductPageManager;

        GeneralUI.DeviceInformation.InformativePopUp informativepopup;

        JournalControllerMatrix buttonmatrix;
        bool IsUpgradeTutorial;
        public JournalPageManager(Player player, GeneralUI.DeviceStuff.MobileDeviceFrame _Device)
        {
            screenstate = ScreenState.ShowingCollection;
            Construct(player);

            // When locked to one fish, the journal opens straight into the detail view. It shows
            // the product page for the fish at livestats.FIshindexCaught, and the selected set is
            // taken from that fish's SetID.
            if (JournalManager.LockHournalToSingleFishView)
            {
                screenstate = ScreenState.ShowingDetailView;

                FISHSummaryProductPageManager = new TackleBox.ProductPage.ProductPageManager(TackleBox.RowContainer.ProductType.Fish, player, player.livestats.FIshindexCaught);
                JournalManager.SelectedSet = (FishSetCategory)player.fishdata.fish[player.livestats.FIshindexCaught].SetID;

                detailview = new DetailView.J_DetailViewManager(topbarmanager.YBase, player, player.fishdata);

                ShowingFishDetailView = true;

                //device - disable all shortcuts
                _Device.DisableAllTopBarShortcuts();

                // Lays out the detail view and product page created above. buttonmatrix does not
                // exist yet, and SetPositionsOnRotate does not touch it.
                SetPositionsOnRotate(player);
            }

            // The level-up set-complete tutorial also disables the top bar shortcuts. It later
            // blocks the slide back from the detail view.
            IsUpgradeTutorial = Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.LevelUp_SetComplete;
            if (IsUpgradeTutorial)
            {
                _Device.DisableAllTopBarShortcuts();
            }

            buttonmatrix = new JournalControllerMatrix();
        }

        void Construct(Player player)
        {
            player.trades.ScrubTrades(player, player.exlaims);
            topbarmanager = new TopBar.TopBarManager(player);

            entrylistmanager = new Entries.EntryListManager(topbarmanager.YBase, player, true, false);

            SidewaysLerper = new LerpHandler_Float();

            ReturnToPrimaryView = false;
        }


        public void UpdateJournalPageManager(float DeltaTime, Player player, Vector2 Offset, FishData fishdata, TaldeVan.TaldeVanManager iapmanager)
        {
            // Controller navigation runs first, on the state left by the previous frame.
            buttonmatrix.UpdateJournalControllerMatrix(DeltaTime, player, screenstate, entrylistmanager, detailview, ShowingFishDetailView, FISHSummaryProductPageManager);
            

            SidewaysLerper.UpdateLerpHandler(DeltaTime);
            SidewaysLerpOffset.X = SidewaysLerper.Value;

            topbarmanager.UpdateTopBarManager(DeltaTime, player, Offset);
            bool update;
            int SelectedMainEntry = -1;
            // In the collection state this block is entered even with a product page open, but the
            // inner check then skips the list. In the detail state it runs only while no product
            // page is open.
            if (screenstate == ScreenState.ShowingCollection || (screenstate == ScreenState.ShowingDetailView && ShowingFishDetailView == false))
            {
                bool switchtofilterview = false;
                FishSetCategory categoryswitchvalue = FishSetCategory.None;
                if (screenstate == ScreenState.ShowingCollection && ShowingFishDetailView == false)
                {
                    bool switchtodetailview = entrylistmanager.UpdateEntryListManager(Offset, player, DeltaTime, SidewaysLerpOffset, out update, ref SelectedMainEntry, out switchtofilterview, out categoryswitchvalue);
                    if (update)
                    {
                        topbarmanager.SetView(entrylistmanager.collectionviewmode);
                        entrylistmanager.SetViewToCurrentCollectionViewMode(topbarmanager.YBase, player, entrylistmanager.collectionviewmode, true);
                        SetPositionsOnRotate(player);
                    }

                    if (switchtodetailview)
                    {
                        detailview = new DetailView.J_DetailViewManager(topbarmanager.YBase, player, fishdata);

                        // Moves the shared sideways offset toward minus the window width. The list
                        // and the detail view both draw with this offset.
                        SidewaysLerper.SetLerp(false, 0, -GeneralUI.DeviceStuff.MobileDeviceFrame.WindowWidth, 3, true);

                        topbarmanager.SwitchPage();

                        screenstate = ScreenState.ShowingDetailView;

                        buttonmatrix.SetToViewingTradesCollection(detailview);
                    }

                    // The state switches here, and the pop-up is built further down in this same
                    // frame. Next frame the outer condition is false, so the pop-up is built only
                    // once.
                    if (categoryswitchvalue == FishSetCategory.Inventory_BuyNewSlot)
                    {
                        screenstate = ScreenState.ShowingPremiumSpendPopUp;
                    }
                }
                if (screenstate == ScreenState.ShowingDetailView)
                {
                    bool update2 = false;
                    bool EntryCompleteTrade = false;

                    if (!ReturnToPrimaryView)
                    {
                        int SelectedSubEntry;
                        // Skipped while sliding back, so no new selection or trade can start
                        // mid-transition.
                        update2 = detailview.UpdateJ_DetailViewManager(Offset + SidewaysLerpOffset, player, ref SelectedMainEntry, DeltaTime, out EntryCompleteTrade, out SelectedSubEntry);

                        // With touch input, picking a fish moves the controller highlight onto the
                        // tapped sub entry, keeping controller navigation in step.
                        if (!FlagSettings.UsingController && SelectedMainEntry > -1)
                        {
                            detailview.DeselctAllWithController();
                            detailview.SelectWithController(SelectedSubEntry, -1);
                        }
                    }


                    if (EntryCompleteTrade)
                    {
                        // Only a trade that CompleteTrade accepts grants the book gift. It then
                        // hands the game to the item-reveal state, records the current state as
                        // the previous one, and starts a fade at 0.95 alpha.
                        if (player.collection.CompleteTrade(JournalManager.SelectedSet, player))
                        {
                            update2 = true;

                            player.stats.SetGft(new PlayerDir.Gft(SelfHelpBookEarned.ObjectType_Reveal.Book, 0, 0));
                            //setting to reveal page
                            Game1.Previousgamestate = Game1.gamestate;
                            Game1.SetNextGameState(GAMESTATE.GiveItemSetUp);
                            Game1.screenfade.BeginFade(true);
                            Game1.screenfade.fAlpha = 0.95f;
                        }
                    }

                    // Any detail change slides back to the list, except while a product page is
                    // open or during the upgrade tutorial; in those cases the detail view stays in
                    // place.
                    if (update2 && !ShowingFishDetailView && !IsUpgradeTutorial)
                    {
                        SidewaysLerper.SetLerp(false, 0, 0, 3);
                        ReturnToPrimaryView = true;
                    }

                    // The state flips only once the lerp value is exactly 0, so the detail view
                    // keeps drawing through the whole slide back.
                    if (SidewaysLerper.Value == 0 && ReturnToPrimaryView)
                    {
                        screenstate = ScreenState.ShowingCollection;
                        ReturnToPrimaryView = false;
                    }
                }
                if (screenstate == ScreenState.ShowingPremiumSpendPopUp)
                {
                    // The spend amount comes from the player's inventory-slot price. The layout
                    // call below positions the new pop-up.
                    informativepopup = new GeneralUI.DeviceInformation.InformativePopUp(SEngine.Localization.Localization.GetText(1620), player);

                    GeneralUI.Spender.SpenderManager spendermanager = new GeneralUI.Spender.SpenderManager(player.livestats.GetPCForInventorySlot(player), false, player);

                    informativepopup.AddSpend(spendermanager,player);

                    SetPositionsOnRotate(player);
                }

                // Either the list or the detail view can pick a fish by index, and the product
                // page then opens over the current view. The filter buttons are told to skip their
                // forced transition on their next layout.
                if (SelectedMainEntry > -1)
                {
                    FISHSummaryProductPageManager = new TackleBox.ProductPage.ProductPageManager(TackleBox.RowContainer.ProductType.Fish, player, SelectedMainEntry);
                    ShowingFishDetailView = true;
                    SetPositionsOnRotate(player);
                    HeldItems.FilterButton.FilterButtonMan.JustCameFromDetailView = true;

                    buttonmatrix.SetToShowingFishDetailView(FISHSummaryProductPageManager);
                }

                if (switchtofilterview == true)
                {
                    SetPositionsOnRotate(player);
                }
            }

            if (ShowingFishDetailView)
            {
                bool update2;

                bool goback = false;
                int ButtonValue = -1;
                // True means the product page closed. The list is reset to its current view mode,
                // trade sets are rescrubbed when the detail view still reports a tradable set, and
                // controller focus is forced to reselect.
                if (FISHSummaryProductPageManager.UpdateProductPageManager(Offset, player, DeltaTime, out update2, ref goback, iapmanager, ref ButtonValue))
                {
                    ShowingFishDetailView = false;

                    entrylistmanager.SetViewToCurrentCollectionViewMode(topbarmanager.YBase, player, entrylistmanager.collectionviewmode, false);

                    if (detailview != null && detailview.CheckCanStillTradeSet(player))
                    {
                        player.exlaims.FullScrubTradeSets(player);
                    }
                    // Forcing update2 makes the rebuild below run on every close.
                    update2 = true;
                    HeldItems.ControllerNav.ForceReslect = true;

                    HeldItems.FilterButton.FilterButtonMan.JustCameFromDetailView = true;
                }

                if (update2)
                {
                    //this is a bit odd but needed - compared what happens when external product page up grades worms for the detail view
                    if (FISHSummaryProductPageManager.SOldOut)
                    {
                        detailview = new DetailView.J_DetailViewManager(topbarmanager.YBase, player, fishdata);
                    }

                    FISHSummaryProductPageManager.Reset(player);
                    SetPositionsOnRotate(player);

                    //need to clear touches
                    player.ClearAllInput();
                }
            }

            if (screenstate == ScreenState.ShowingPremiumSpendPopUp)
            {
                bool Oclicked = false;
                bool Showing;
                // Returns true when the pop-up finishes, and Showing then decides whether the slot
                // is bought. The analytics purchase type is set first so it is in place when
                // BuyInventorySlot runs.
                if (informativepopup.UpdateInformativePopUp(DeltaTime, Offset, player, ref Oclicked, iapmanager, out Showing))
                {
                    if (Showing)
                    {
                        UsePearlAnalytics.AnalyticsPurchaseType = UsePearlAnalytics.PurchaseType.BuyInventorySlot;
                        player.collection.BuyInventorySlot();
                    }

                    // Whether or not a slot was bought, the journal returns to the collection and
                    // rebuilds its current view.
                    screenstate = ScreenState.ShowingCollection;
                    topbarmanager.SetView(entrylistmanager.collectionviewmode);
                    entrylistmanager.SetViewToCurrentCollectionViewMode(topbarmanager.YBase, player, entrylistmanager.collectionviewmode, true);

                    SetPositionsOnRotate(player);
                }
            }

            // Runs after all state changes, so a rotation lays out whatever views are active at
            // the end of the frame.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate(player);
            }
        }

        public void DrawJournalPageManager(Vector2 Offset)
        {
            // Draw order sets the layering. The list and the sliding detail view come first, then
            // the top bar over them, then the product page with its own background, and the pop-up
            // last on top.
            entrylistmanager.DrawEntryListManager(Offset, SidewaysLerpOffset);

            if (screenstate == ScreenState.ShowingDetailView)
            {
                detailview.DrawJ_DetailViewManager(Offset + SidewaysLerpOffset);
            }

            topbarmanager.DrawTopBarManager(Offset);

            if (ShowingFishDetailView)
            {
                entrylistmanager.background.DrawEntryListBackGround(Offset);
                FISHSummaryProductPageManager.DrawProductPageManager(Offset);
            }

            if (screenstate == ScreenState.ShowingPremiumSpendPopUp)
            {
                informativepopup.DrawInformativePopUp(Offset);
            }
        }

        void SetPositionsOnRotate(Player player)
        {
            // Everything is placed below the top bar's YBase. Only views active in the current
            // state are laid out, and a pop-up that has been built keeps being laid out.
            entrylistmanager.SetPositionsOnRotate(topbarmanager.YBase, player);

            if (screenstate == ScreenState.ShowingDetailView)
            {
                detailview.SetPositionsOnRotate(topbarmanager.YBase);
            }

            if (ShowingFishDetailView)
            {
                FISHSummaryProductPageManager.SetPositionsOnRotate(topbarmanager.YBase, player);
            }

            if (informativepopup != null)
            {
                informativepopup.SetPositionsOnRotate(player);
            }
        }
    }
}
