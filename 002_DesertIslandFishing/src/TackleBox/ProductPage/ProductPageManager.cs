/*
 * Builds, updates, lays out and draws a detail page for one bait, hook, rod or fish, chosen by a
 * product type and an array index. The constructor decides which buttons exist (buy or sell, show,
 * customize) from tutorial state, the player's collection and global flags, then calls SetCosts,
 * Reset and CheckDisableButtons to configure them. Each frame, UpdateProductPageManager treats an
 * open pop-up or close-up as modal and otherwise turns button presses into purchases, sales,
 * adverts or pop-ups. DrawProductPageManager layers the sub-views with the pop-up on top.
 * SetPositionsOnRotate computes every screen position, which stays at zero until it runs, and it
 * re-applies the button blocking rules; the pop-up flag and instance are static and so are shared
 * by every page.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using DesertIslandFishing;
using DesertIslandFishing.GeneralUI.DeviceInformation;
using DesertIslandFishing.Rods;
using TaldeVan;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.GeneralUI.Spender;
using DesertIslandFishing.Utils.Analytics_Folder;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents;
using DesertIslandFishing.FishingGameMode.GameController.CatchResults;
using DesertIslandFishing.Tutorials.Individual;
using DesertIslandFishing.TackleBox.RowContainer;
using DesertIslandFishing.Tutorials;
using SEngine.Buttons;
using Localization = SEngine.Localization;
namespace DesertIslandFishing.TackleBox.ProductPage
{
    /// <summary>
    /// One detail page. ProductArrayIndex selects the entry in whichever array matches producttype
    /// (baits, hooks, rod entries or fish), and every sub-view is built from that pair.
    /// </summary>
    class ProductPageManager
    {
        /// <summary>
        /// Recreated by each Reset. Update and Draw dereference it without a check, so Reset must
        /// have run first; the constructor makes sure of this.
        /// </summary>
        ProductPortrait portrait;
        /// <summary>
        /// Built only for bait and hook pages, and only while FlagSettings.BlockFishListOnBait is
        /// off. It is null otherwise, and every use checks for null.
        /// </summary>
        FishList.FishListManager fishmanager;
        public ProductType producttype;
        ProductDescription productDescription;
        Vector2 ProductImageLocation;
        Vector2 ProductDescriptionPosition;
        Vector2 headingLocation;
        ProductHeading productheading;
        /// <summary>
        /// Created only when the fish's early-catch multiplier is above 1. SetPositionsOnRotate
        /// recreates it, or switches it off, as the multiplier changes.
        /// </summary>
        EarlyCatchMultiplier MultiplierValue;
        /// <summary>
        /// Vertical gap from the buy button down to the show button. It is zero when the buy button
        /// is inactive, so the show button takes the buy button's slot.
        /// </summary>
        Vector2 ShowButtonOffset;

        /// <summary>
        /// Set when a fish from the radar best-fish set is viewed before enough trades are done.
        /// CheckDisableButtons then turns the buy button off again after every layout.
        /// </summary>
        bool ForceBlockSellButton = false;

        /// <summary>
        /// Always created in the constructor. Its buttontype decides what a press does in Update:
        /// advert, sell, show, purchase or pearl spend.
        /// </summary>
        AmazBuyButton buybutton;
        /// <summary>
        /// Reveal button for fish that still have secrets. It is null when none remain or when
        /// GameFlags does not allow one for this fish.
        /// </summary>
        AmazBuyButton Showbutton;
        /// <summary>
        /// Exists only for held, placeable fish. It is set to null whenever buying or customization
        /// is blocked, or when the last held fish is sold.
        /// </summary>
        AmazBuyButton CustomizeButton;

        /// <summary>
        /// Rebuilt on every Reset. In Update, its cost output opens the max-level pop-up.
        /// </summary>
        UseButtonManager usebuttonmanager;

        /// <summary>
        /// When true, the back button is neither updated nor drawn, so Update can only return
        /// false. It is set for the journal's single-fish view and for the early shop tutorials.
        /// </summary>
        public bool BlockBackButton;

        AmaBackButton backbutton;

        /// <summary>
        /// Index into the array of producttype. On fish pages it doubles as the collection and
        /// fish-data index.
        /// </summary>
        int ProductArrayIndex;
        int theFish;

        /// <summary>
        /// While true, the close-up is modal: Update forwards input only to closeupManager until
        /// that reports it is done.
        /// </summary>
        bool ShowingCloseUp;
        ProductCloseUp.CloseUpManager closeupManager;

        FishSecrets.FishSecretsManager fish_secretc;

        FishLocationInfo.LocationInfoManager locationinfo;

        /// <summary>
        /// Set once a sale brings the held count to zero. Nothing in this class clears it.
        /// </summary>
        public bool SOldOut = false;

        /// <summary>
        /// Static, so one pop-up flag and instance are shared across all page instances. The
        /// constructor clears the flag, so a pop-up from an earlier page is not carried into a new
        /// one.
        /// </summary>
        static internal bool PopUpActive;
        static internal InformativePopUp informatuvepopup;

        bool ItemIsLocked;

        /// <summary>
        /// Hides the description paragraph in Draw. The constructor ends by clearing it, and Update
        /// sets it again every frame while the OpenShop tutorial runs.
        /// </summary>
        bool BlockDescriptionDraw;

        /// <summary>
        /// Recomputed by Reset from the lock state. For fish, they instead follow whether the
        /// collection entry has its description unlocked.
        /// </summary>
        bool DescriptionIsHidden;
        bool HeadingIsHidden;

        /// <summary>
        /// The last BaseY passed to SetPositionsOnRotate, kept so Update can re-run the layout
        /// after a sale or a reveal.
        /// </summary>
        float BaseYCopy;

        /// <summary>
        /// Portrait-orientation values computed for fish pages in SetPositionsOnRotate. Draw reads
        /// them to stack the location info below the visible buttons.
        /// </summary>
        float ExtraYForEachButton;

        float difference;
        float buybuttonYPos;

        /// <summary>
        /// Built by SetCosts on rod pages only. Reset rebuilds it only if it already exists.
        /// </summary>
        RodInfo.RodInfoManager roddepthinfo;

        /// <summary>
        /// Steps run in a fixed order. Tutorial flags are set first, then sub-views are built, then
        /// the fish buy button is set up, and finally SetCosts, Reset and CheckDisableButtons run.
        /// That order lets Reset find roddepthinfo already created, and puts the blocking rules
        /// last.
        /// </summary>
        public ProductPageManager(ProductType _producttype, Player player, int Index)
        {
            // The arrow exists only for these three tutorials. ArrowForBuy picks its target in
            // Draw: the buy button for OpenShop, the first use button for the two bait tutorials.
            if (TutorialManager.activeTutorial == TutorialType.OpenShop ||
                 TutorialManager.activeTutorial == TutorialType.RevealeBasicBait ||
                 TutorialManager.activeTutorial == TutorialType.HasUnlockedExpertBait)
            {
                this.ArrowForBuy = (TutorialManager.activeTutorial == TutorialType.OpenShop);
                arrowForLevelUp = new GeneralUI.TutorialArrow(true, false);
            }

            // Pending input is cleared before the page is built.
            player.ClearAllInput();
            BlockDescriptionDraw = false;

            if (Journal.JournalManager.LockHournalToSingleFishView)
            {
                BlockBackButton = true;
            }


            // UnlockHooks joins this group but not the arrow group. All four tutorials hide the
            // back button, so the player cannot leave the page.
            if (TutorialManager.activeTutorial == TutorialType.OpenShop
                || TutorialManager.activeTutorial == TutorialType.RevealeBasicBait
                || TutorialManager.activeTutorial == TutorialType.UnlockHooks
                 || TutorialManager.activeTutorial == TutorialType.HasUnlockedExpertBait)
            {
                OpenShop.HasGotToDetailViewOfRod = true;
                BlockBackButton = true;

                DescriptionIsHidden = true;

                BlockDescriptionDraw = true;
            }

            this.ProductArrayIndex = Index;
            this.producttype = _producttype;
            this.backbutton = new AmaBackButton();
            // Single spaces serve as the secondary texts of non-fish pages. Fish pages replace
            // both with localized commentary.
            string iText = " ", iSTitle = " ";
            if (this.producttype == ProductType.Bait || producttype == ProductType.Hook)
            {
                if (!FlagSettings.BlockFishListOnBait)
                {
                    fishmanager = new FishList.FishListManager(Index, producttype == ProductType.Bait, player);
                }
            }

            if (producttype == ProductType.Bait)
            {
                // These three bait indices are the premium baits. The flag shifts the pop-up text
                // in Draw and makes a completed pop-up grant bait in Update.
                if (ProductArrayIndex == GameFlags.NVRB || ProductArrayIndex == GameFlags.NURB || ProductArrayIndex == GameFlags.NRB)
                {
                    IsPremiumBait_OffsetTextInPopUp = true;
                }
            }

            if (_producttype == ProductType.Fish)
            {
                raritydisplay = new FishRarityD.RarityDisplayManager(player.fishdata.fish[Index], player);
                // A fish that has never been caught starts locked. Reset later recomputes the lock
                // through livestats.
                if (player.collection.collectionentries[Index].HasBeenCaughtAtLeastOnce() == false)
                {
                    ItemIsLocked = true;
                }
                iText = Localization.Localization.GetText((int)TextID.Nullytext);
                iSTitle = Localization.Localization.GetText((int)TextID.FishTankTextNullyCommentary);
                FishingGameMode.FishRank bestRank = player.collection.collectionentries[Index].BestRank;
                if (bestRank != FishingGameMode.FishRank.Unranked)
                {
                    fishrank = new FishRankDisplay(bestRank);
                }
                // A multiplier of 1 or less means no bonus, so no display object is made.
                int multiplier = player.collection.collectionentries[Index].GetMultiplier(player);
                if (multiplier > 1)
                {
                    MultiplierValue = new EarlyCatchMultiplier();
                    MultiplierValue.Activate(multiplier);
                }
            }

            // Clears the shared static flag for the new page.
            PopUpActive = false;

            productheading = new ProductHeading(ProductDescription.GetProductName(_producttype, player, (Index)), iSTitle);
            productDescription = new ProductDescription(ProductDescription.GetProductDescription(_producttype, player, Index), iText);

            buybutton = new AmazBuyButton(false);

            BlockDescriptionDraw = false;
            if (_producttype == ProductType.Fish)
            {
                theFish = Index;

                // Best-fish set fish cannot be sold until the player has completed
                // CountOfTradesBeforeSell trades. For example, with that count at 3 and 2 trades
                // done, the button stays off and the force-block flag is set.
                if (player.fishdata.fish[Index].SetID == RadarGuide.Radar_BestFish.FishCategory_Set &&
                    player.trades.TotalTradesCompleted < GameFlags.CountOfTradesBeforeSell)
                {
                    this.buybutton.bActive = false;
                    this.ForceBlockSellButton = true;
                }
                else
                    if (!player.livestats.IsThisLocked(ProductType.Fish, player, Index))
                    {
                        // Sell mode and the price text appear only while at least one fish is
                        // held. SetPositionsOnRotate rebuilds the price text while the fish is
                        // still held.
                        int holdused = (player.collection.collectionentries[Index].CurrentlyHeld.GetUnvallidatedValue());
                        this.buybutton.SetToSell(holdused > 0);
                        if (holdused > 0)
                        {
                            this.buybutton.SetUpText("$" + player.fishdata.GetSellCost(Index, player.livestats.hookbaitdata, player, false) + " " + Localization.Localization.GetText((int)TextID.TackleBoxSell).ToUpper() + " ", ColourData.AmazoniantextDarkGray);
                        }
                        // Customize also needs the fish to be placeable, placement allowed by
                        // flags, and no active LevelUp_SetComplete tutorial.
                        if (holdused > 0 && player.fishdata.fish[Index].CanBePlaced
                            && FlagSettings.AllowObjectPlacement)
                        {
                            if (!TutorialManager.TutorialIsActive || TutorialManager.activeTutorial != TutorialType.LevelUp_SetComplete)
                            {
                                CustomizeButton = new AmazBuyButton(true);
                                CustomizeButton.SetAsCustomizeButton();

                            }
                        }
                        player.collection.ViewDescription(Index);

                        // With the tackle-box UI disabled, an unlocked fish still gets its sell
                        // setup but the button is switched off.
                        if (!GameFlags.UI_TackleBoxEnabled)
                        {
                            buybutton.bActive = false;
                        }
                    }
                    else
                    {
                        this.buybutton.bActive = false;
                    }

                // The show button is created only when secrets remain and this fish is allowed
                // one. Reset may still remove it.
                if (player.livestats.ThisFishStillHasSecrets(ProductType.Fish, player, Index)
                    && GameFlags.ThisFishCanHaveShowButton(Index))
                {
                    Showbutton = new AmazBuyButton(false);
                    Showbutton.SetToSHow();
                }

                fish_secretc = new FishSecrets.FishSecretsManager(player, Index);

                locationinfo = new FishLocationInfo.LocationInfoManager(player, Index);

            }


            // SetCosts runs here and again inside Reset. On rod pages, this first call creates
            // roddepthinfo so that Reset's rod branch runs.
            SetCosts(player);
            Reset(player);

            CheckDisableButtons(player);
        }


        /// <summary>
        /// Buttons are counted in the fixed order buy, show, customize, and the selected one is
        /// found by asking each; if none is selected, the index stays 0. Left moves one step
        /// forward in that order and Right one step back, and both stop at the ends without
        /// wrapping. Example: with buy and show present and buy selected, count is 2 and selected
        /// is 0, so Left makes it 1 and selects show.
        /// </summary>
        public void CycleButtonsWithController(DirectionPressed direction)
        {
            int count = 0;
            int selected = 0;
            if (this.buybutton != null)
            {
                count++;
                if (buybutton.GetIsSelectedWithController())
                {
                    selected = 0;
                }
            }
            if (this.Showbutton != null)
            {
                count++;
                if (Showbutton.GetIsSelectedWithController())
                {
                    selected = 1;
                }
            }
            if (this.CustomizeButton != null)
            {
                count++;
                if (CustomizeButton.GetIsSelectedWithController())
                {
                    selected = 1;
                }
            }

            if (direction == DirectionPressed.Left)
            {
                if (selected < count - 1)
                {
                    selected++;
                    DeselectAll();
                    SelectThisOne(selected);
                }
            }
            else
                if (direction == DirectionPressed.Right)
                {
                    if (selected > 0)
                    {
                        selected--;
                        DeselectAll();
                        SelectThisOne(selected);
                    }
                }
        }

        /// <summary>
        /// Maps a position to a button by counting only the non-null buttons, in the order buy,
        /// show, customize. For example, with show null, position 1 is customize. This only sets a
        /// selection, so callers deselect first.
        /// </summary>
        void SelectThisOne(int ThisOne)
        {
            int loop = 0;

            if (this.buybutton != null)
            {
                if (loop == ThisOne)
                {
                    this.buybutton.SetSelectedWithController(true);
                }
                loop++;
            }
            if (this.Showbutton != null)
            {
                if (loop == ThisOne)
                {
                    this.Showbutton.SetSelectedWithController(true);
                }
                loop++;
            }
            if (this.CustomizeButton != null)
            {
                if (loop == ThisOne)
                {
                    this.CustomizeButton.SetSelectedWithController(true);
                }
                loop++;
            }
        }

        /// <summary>
        /// Clears the controller selection on every existing button, so that SelectThisOne leaves
        /// exactly one marked.
        /// </summary>
        void DeselectAll()
        {
            if (this.buybutton != null)
            {
                this.buybutton.SetSelectedWithController(false);
            }
            if (this.Showbutton != null)
            {
                this.Showbutton.SetSelectedWithController(false);
            }
            if (this.CustomizeButton != null)
            {
                this.CustomizeButton.SetSelectedWithController(false);
            }
        }


        /// <summary>
        /// Resets the portrait - used for when the page opens up or the name is neccessairy
        /// </summary>
        public void Reset(Player player)
        {
            // A fresh portrait discards any earlier locked state. Only SetLocked is ever applied
            // to it, so rebuilding is what shows an unlocked item correctly.
            this.portrait = new ProductPortrait(this.producttype, player, this.ProductArrayIndex);
            // Heading and description start from the general lock test. Fish pages then override
            // both with the collection's description-unlock state, so a caught fish can still show
            // hidden text.
            this.ItemIsLocked = (player.livestats.IsThisLocked(this.producttype, player, this.ProductArrayIndex));
            DescriptionIsHidden = ItemIsLocked;
            HeadingIsHidden = ItemIsLocked;
            if (producttype == ProductType.Fish)
            {

                DescriptionIsHidden = !player.collection.collectionentries[ProductArrayIndex].GetDescriptionUnlocked();
                HeadingIsHidden = DescriptionIsHidden;

                if (DescriptionIsHidden)
                {
                    // A hidden fish description gets special locked text when the entry reports
                    // the caught-but-not-held case.
                    if (player.collection.collectionentries[ProductArrayIndex].ShouldShowSpecialCaughtButNotHeld())
                    {
                        productDescription.SetLockedText(Localization.Localization.GetText((int)TextID.QuicCatch133Desc));
                    }
                }
            }

            // Rebuilt only when SetCosts has already created one, which happens only on rod pages.
            if (producttype == ProductType.Rods && this.roddepthinfo != null)
            {
                this.roddepthinfo = new RodInfo.RodInfoManager(player, (RodType)ProductArrayIndex);
                roddepthinfo.SetPositionsOnRotate(false, Vector2.Zero, 0, 0);
            }

            if (this.HeadingIsHidden)
            {
                this.productheading.SetLocked();
            }
            else
            {
                this.productheading.SetUnLocked();
            }

            if (this.DescriptionIsHidden)
            {
                this.productDescription.SetLocked();
            }
            else
            {
                this.productDescription.SetUnLocked();
            }

            // The portrait is only ever locked here, never unlocked; the fresh instance created
            // above covers the unlocked case.
            if (this.ItemIsLocked)
            {
                portrait.SetLocked();
            }

            // The secrets check always passes ProductType.Fish with this page's index, whatever
            // the page type. When it reports none left, the show button is dropped, and nothing in
            // this class recreates it.
            if (!player.livestats.ThisFishStillHasSecrets(ProductType.Fish, player, this.ProductArrayIndex))
            {
                Showbutton = null;
            }
            // The buy button is configured again from the current player state, and the use
            // buttons are rebuilt from that same state.
            this.SetCosts(player);

            this.usebuttonmanager = new UseButtonManager(this.producttype, player, this.ProductArrayIndex);
        }

        /// <summary>
        /// Configures the buy button for each product type. Fish pages pass through untouched,
        /// because their sell mode is set in the constructor and in SetPositionsOnRotate.
        /// </summary>
        void SetCosts(Player player)
        {
            if (this.producttype == ProductType.Bait)
            {
                int cost = player.livestats.hookbaitdata.Baits[ProductArrayIndex].GetCost();
                buybutton.IsBuyButtonSetCost(cost, player);

                // Premium baits are offered as a pearl spend at half the listed cost, using
                // integer division: a cost of 301 gives 150.
                if (ProductArrayIndex == GameFlags.NVRB || ProductArrayIndex == GameFlags.NRB || ProductArrayIndex == GameFlags.NURB)
                {
                    buybutton.SetUpAsSpend(cost / 2, false, player);
                    return;
                }
            }

            if (this.producttype == ProductType.Hook)
            {
                int cost = player.livestats.hookbaitdata.Hooks[ProductArrayIndex].GetCost();
                buybutton.IsBuyButtonSetCost(cost, player);
                // Hook index 1 is shown as infinite rather than priced. The cost set just before
                // is still applied first.
                if (ProductArrayIndex == 1)
                {
                    this.buybutton.SetAsInfiniteForTwigHook();
                    return;
                }
            }

            if (this.producttype == ProductType.Rods)
            {
                bool IsMaxLevel;
                // The cost depends on whether the currently selected hero has this rod unlocked,
                // and on that rod's level.
                int cost = RodData.rod_entries[ProductArrayIndex].GetCost(
                    player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].rods[ProductArrayIndex].GetIsUnlocked(-1),
                    player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].rods[ProductArrayIndex].GetLevel(true), out IsMaxLevel);

                // Created fresh on every SetCosts call for rods, which is what lets Reset's
                // rebuild branch run.
                roddepthinfo = new RodInfo.RodInfoManager(player, (RodType)ProductArrayIndex);

                // A locked rod keeps the default buy mode. An owned rod shows as upgrade or max
                // upgrade, and the cost is applied after the mode in every case.
                if (player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].rods[ProductArrayIndex].GetIsUnlocked(-1))
                {   if (player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].rods[ProductArrayIndex].GetIsMaxLevl())
                    {
                        this.buybutton.SetAsMaxUpgrade();
                    }
                    else
                    {
                        this.buybutton.SetAsUpgrade();
                    }
                }
                buybutton.IsBuyButtonSetCost(cost, player);

                
            }


        }

        /// <summary>
        /// Tutorial arrow. ArrowForBuy set to true points it at the buy button; false points it at
        /// the first use button. It is set to null once the OpenShop rod purchase completes.
        /// </summary>
        GeneralUI.TutorialArrow arrowForLevelUp;
        bool ArrowForBuy;

        /// <summary>
        /// Created only for fish that have a best rank other than Unranked.
        /// </summary>
        FishRankDisplay fishrank;

        FishRarityD.RarityDisplayManager raritydisplay;

        /// <summary>
        /// While PlayingAdvert is set, Update advances the advert holder each frame until it
        /// reports that it has finished.
        /// </summary>
        bool PlayingAdvert;
        AdvertHolderForGettingBait advertplayer;

        /// <summary>
        /// Marks a premium-bait page. It is also set when the not-enough-pearls bait pop-up opens,
        /// so a completed spend from that pop-up grants bait.
        /// </summary>
        bool IsPremiumBait_OffsetTextInPopUp;
        /// <summary>
        /// Set on a purchase and consumed at the start of the next Update, which calls
        /// portrait.MadePurchase one frame later.
        /// </summary>
        public bool MakeNewPurchaseNextFrame= false;

        /// <summary>
        /// Returns if the user has tapped the back button.
        /// </summary>
        public bool UpdateProductPageManager(Vector2 Offset, Player player, float DeltaTime, out bool MakeNewPage, ref bool ForceFullExitNow, TaldeVanManager iapmanager, ref int FishTappedFromFishList)
        {
            // Each frame runs in a fixed order: the deferred purchase, tutorial and advert state,
            // then the modal pop-up and close-up, which return false early while open, and only
            // then the page's own controls. MakeNewPage tells the caller that page state changed.
            // ForceFullExitNow and iapmanager go only to the pop-up, and FishTappedFromFishList is
            // written only when a fish list exists.
            if (MakeNewPurchaseNextFrame)
            {
                MakeNewPurchaseNextFrame = false;
                portrait.MadePurchase();
            }


            MakeNewPage = false;
            if (TutorialManager.activeTutorial == TutorialType.OpenShop)
            {
                BlockDescriptionDraw = true;
            }


            if (this.PlayingAdvert)
            {
                bool Dumby2;
                if (this.advertplayer.UpfateAdvertHolderForGettingBait(player, DeltaTime, out Dumby2))
                {
                    this.PlayingAdvert = false;
                }
            }

            if (this.arrowForLevelUp != null)
            {
                arrowForLevelUp.UpdateTutorialArrow(DeltaTime);
            }

            if (PopUpActive)
            {
                bool bought;
                // Returns true once the pop-up closes, and bought reports whether its spend was
                // made.
                if (informatuvepopup.UpdateInformativePopUp(DeltaTime, Offset, player, ref ForceFullExitNow, iapmanager, out bought))
                {
                    PopUpActive = false;
                    if (bought)
                    {
                        // The premium-bait flag decides what a completed spend means: 25 bait on
                        // bait pages, otherwise a paid fish reveal.
                        if (IsPremiumBait_OffsetTextInPopUp)
                        {
                            if (producttype == ProductType.Bait)
                            {
                                player.inventory.hookinventory.GiveBait((ProductArrayIndex), 25);
                                player.SaveThisPlayer(false, false, false);
                                UsePearlAnalytics.AnalyticsPurchaseType = UsePearlAnalytics.PurchaseType.BuyPremiumBait;
                                MakeNewPurchaseNextFrame = true;
                                MakeNewPage = true;
                            }
                        }
                        else
                        {
                            UsePearlAnalytics.AnalyticsPurchaseType = UsePearlAnalytics.PurchaseType.BuyShowCollection;
                            
                            player.collection.collectionentries[ProductArrayIndex].spentforshow();
                            MakeNewPage = true;
                            player.SaveThisPlayer(false, false, false);
                            // The reveal disables the show button rather than removing it, and the
                            // layout is re-run with the stored BaseY.
                            this.Showbutton.bActive = false;
                            SetPositionsOnRotate(this.BaseYCopy, player);
                        }

                    }

                }
                else
                {
                    // The pop-up is still open, so nothing below runs this frame and the page's
                    // buttons and back button ignore input.
                    return false;
                }
            }

            // The close-up is modal in the same way as the pop-up: until it reports done, the rest
            // of the frame is skipped.
            if (ShowingCloseUp)
            {
                if (this.closeupManager.UpdateCloseUpManager(Offset, player))
                {
                    ShowingCloseUp = false;
                }
                else
                    return false;
            }

            if (producttype == ProductType.Fish)
            {
                fish_secretc.UpdateFishSecretsManager(Offset, player);

                locationinfo.UpdateLocationInfoManager();
            }

            bool Return = false;

            // Return stays false while the back button is blocked, so the caller never sees a back
            // press.
            if (!BlockBackButton)
            {
                Return = backbutton.UpdateAmaBackButton(player, Offset);

            }
            // All page buttons are positioned relative to ProductImageLocation, so the same offset
            // goes to their update and draw calls.
            bool buy = buybutton.UpdateAmazBuyButton(player, Offset + ProductImageLocation, DeltaTime, false);

            // A show press cancels a buy press from the same frame and opens the reveal pop-up,
            // priced by livestats. The text is raised 60 units after the pop-up is positioned.
            if (Showbutton != null && Showbutton.UpdateAmazBuyButton(player, Offset + ProductImageLocation, DeltaTime, false))
            {
                buy = false;

                informatuvepopup = new InformativePopUp(Localization.Localization.GetText((int)(TextID.ShowText)).ToUpper()
                      , player);

                SpenderManager spendman = new SpenderManager(player.livestats.GetPCostForFishReveal(player, ProductArrayIndex), false, player);
                informatuvepopup.AddSpend(spendman, player);
                informatuvepopup.SetPositionsOnRotate(player);
                informatuvepopup.TextLocation.Y -= 60;


                PopUpActive = true;
            }

            // Customize switches the global game state and records which product is to be placed.
            if (CustomizeButton != null && CustomizeButton.UpdateAmazBuyButton(player, Offset + ProductImageLocation, DeltaTime, false))
            {
                Game1.gamestate = GAMESTATE.PlacementCustomizationSetUp;
                player.livestats.ProductArrayIndexToPlace = ProductArrayIndex;
            }

            if (buy == true)
            {

                // The button type is tested first (advert, then sell, then show) and affordability
                // only after that. ForceWatchAdvert turns every buy press into an advert.
                if (buybutton.buttontype == ButtonTypeForAmaz.WatchAdvert || FlagSettings.ForceWatchAdvert)
                {
                    this.advertplayer = new AdvertHolderForGettingBait();
                    this.PlayingAdvert = true;

                }
                else
                    if (buybutton.buttontype == ButtonTypeForAmaz.Sell)
                {
                    player.inventory.SellFish(ProductArrayIndex, player, false);

                    // A held total of zero means the last fish was sold. The button goes off,
                    // trades are scrubbed, customize is dropped, and the page re-lays out.
                    if (player.collection.collectionentries[ProductArrayIndex].GetCurrentTotalHeld(true) <= 0)
                    {
                        buybutton.bActive = false;
                        player.trades.ScrubTrades(player, player.exlaims);
                        SOldOut = true;
                        CustomizeButton = null;
                    }
                    SetPositionsOnRotate(this.BaseYCopy, player);
                }
                else
                    if (buybutton.buttontype == ButtonTypeForAmaz.Show)
                    {
                        informatuvepopup = new InformativePopUp(Localization.Localization.GetText((int)(TextID.ShowText)).ToUpper()
                             , player);

                        SpenderManager spendman = new SpenderManager(player.livestats.GetPCostForFishReveal(player, ProductArrayIndex), false, player);
                        informatuvepopup.AddSpend(spendman, player);

                        PopUpActive = true;
                    }
                    else
                        if (buybutton.CanAfford && IsPremiumBait_OffsetTextInPopUp == false)
                        {
                            if (producttype == ProductType.Bait)
                            {
                                if (player.inventory.hookinventory.BuyThisThing((ProductArrayIndex), 25, true, player))
                                {
                                    player.SaveThisPlayer(false, false, false);
                                }

                                MakeNewPage = true;
                                MakeNewPurchaseNextFrame = true;

                            }
                            else
                                if (producttype == ProductType.Hook)
                                {
                                    if (player.inventory.hookinventory.BuyThisThing((ProductArrayIndex), 25, false, player))
                                    {
                                        player.SaveThisPlayer(false, false, false);
                                    }
                                    MakeNewPage = true;
                                    MakeNewPurchaseNextFrame = true;
                                }
                                else
                                    if (producttype == ProductType.Rods)
                                    {
                                        // Rods already at max level ignore the press.
                                        if (buybutton.BuyButtonIsMaxLevel == false)
                                        {
                                            int HeroIndex;
                                            int Level;
                                            // The selected hero must reach the required level
                                            // first. Otherwise a pop-up shows the level reported
                                            // by HeroCanUseThisRod.
                                            if (player.herocontainer.HeroCanUseThisRod(ProductArrayIndex, out HeroIndex, out Level) == false)
                                            {
                                                informatuvepopup = new InformativePopUp(string.Format(Localization.Localization.GetText((int)(TextID.ToHeroLevelReached)).ToUpper()
                                                     , Level), player);
                                                PopUpActive = true;
                                            }
                                            else
                                            {
                                                if (player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].UpgradeOrBuyTHisRod(ProductArrayIndex, player))
                                                {
                                                    player.SaveThisPlayer(false, false, false);
                                                }

                                                MakeNewPurchaseNextFrame = true;
                                                // During OpenShop, a completed rod purchase removes
                                                // the arrow and tells the tutorial the purchase
                                                // happened.
                                                if (TutorialManager.activeTutorial == TutorialType.OpenShop)
                                                {
                                                    arrowForLevelUp = null;
                                                    OpenShop.JustPurchased = true;
                                                }
                                                MakeNewPage = true;

                                            }
                                        }
                                    }
                        }
                        else
                        {
                            // Reached when the item cannot be afforded or is a premium bait. Only
                            // the pearl-spend button type offers a spend; every other type just
                            // opens an informational pop-up.
                            if (buybutton.buttontype == ButtonTypeForAmaz.SpendPearls_P)
                            {
                                informatuvepopup = new InformativePopUp(Localization.Localization.GetText((int)(TextID.NotEnoughPearlsToBuyRod)).ToUpper()
                                      , player);
                                // The base pearl price is 50, or 300 when the fish data array is
                                // empty. Bait doubles it by default, which is the NRB price, while
                                // NVRB uses four times and NURB six times: with a base of 50 that
                                // gives 100, 200 and 300.
                                int Usedcost = 50;
                                if(player.fishdata.fish.Length == 0)
                                {
                                    Usedcost = 300;
                                }
                                if (this.producttype == ProductType.Bait)
                                {
                                    SpenderManager spendman = new SpenderManager(Usedcost * 2, false, player);
                                    if (this.ProductArrayIndex != GameFlags.NRB)
                                    {
                                        if (this.ProductArrayIndex == GameFlags.NVRB)
                                        {
                                            spendman = new SpenderManager(Usedcost * 4, false, player);
                                        }
                                        else
                                            if (this.ProductArrayIndex == GameFlags.NURB)
                                            {
                                                spendman = new SpenderManager(Usedcost * 6, false, player);
                                            }
                                    }
                                    informatuvepopup.AddSpend(spendman, player);
                                    // Marking the page premium makes a completed spend from this
                                    // pop-up grant 25 bait.
                                    IsPremiumBait_OffsetTextInPopUp = true;
                                }
                            }
                            else
                            {
                                informatuvepopup = new InformativePopUp(Localization.Localization.GetText((int)(TextID.ReturnToFishingToEarn)).ToUpper() + "~~~"
                                         + Localization.Localization.GetText((int)(TextID.ToEarnMorePearlsProgress)).ToUpper()
                                      , player);
                            }

                            PopUpActive = true;
                        }

            }

            // The portrait animation advances even on frames with button presses.
            portrait.UpdateProductManagerLerper(DeltaTime);


            int cost;
            bool usebut = usebuttonmanager.UpdateUseButtonManager(Offset + ProductImageLocation, player, DeltaTime, out cost);

            // A cost above -1 from the use buttons opens a max-bait-level pop-up showing that
            // number. Otherwise, a use press only flags a new page.
            if (cost > -1)
            {
                informatuvepopup = new InformativePopUp(string.Format(Localization.Localization.GetText((int)TextID.MaxBaitLevelReached).ToUpper()
                                      , cost), player);
                PopUpActive = true;
            }
            else
                if(usebut)
            {
                MakeNewPage = true;
            }

            // A tap released on the portrait opens the close-up, which becomes modal from the next
            // Update.
            if (portrait.CheckForReleaseTaps(Offset + ProductImageLocation, player, true))
            {
                ShowingCloseUp = true;
                this.closeupManager = new ProductCloseUp.CloseUpManager(this.producttype, player, this.ProductArrayIndex);
            }

            if (fishmanager != null)
            {
                FishTappedFromFishList = fishmanager.UpdateFishListManager(DeltaTime, player, Offset);
            }

            if (roddepthinfo != null)
            {
                roddepthinfo.UpdateRodInfoManager();
            }

            // True only when the unblocked back button was pressed this frame.
            return Return;
        }



        /// <summary>
        /// Draws the product page.
        /// </summary>
        public void DrawProductPageManager(Vector2 Offset)
        {

            // Draw order is the stacking order: heading, portrait, description, buttons and
            // arrows, fish extras, lists, then the close-up, and finally the pop-up over
            // everything.
            productheading.DrawProductHeading(Offset + headingLocation);

            portrait.DrawProductManager(Offset + ProductImageLocation);
            if (BlockDescriptionDraw == false)
            {
                productDescription.DrawProductDescription(Offset + ProductDescriptionPosition);
            }

            this.buybutton.DrawAmazBuyButton(Offset + ProductImageLocation);
            if (this.arrowForLevelUp != null && ArrowForBuy == true)
            {
                arrowForLevelUp.DrawTutorialArrow(buybutton.vLocation + Offset + ProductImageLocation, false, AssetContainer.pointspritebatch);
            }

            if (Showbutton != null)
            {
                this.Showbutton.DrawAmazBuyButton(Offset + ProductImageLocation);
            }

            // The use-button arrow targets the first use button, and UnlockBasicBait can suppress
            // it.
            if (this.arrowForLevelUp != null && ArrowForBuy == false && UnlockBasicBait.BlockArrowOnBaitUse == false)
            {
                arrowForLevelUp.DrawTutorialArrow(usebuttonmanager.Usebutton.vLocation + Offset + ProductImageLocation, false, AssetContainer.pointspritebatch);
            }

            this.usebuttonmanager.DrawUseButtonManager(Offset + ProductImageLocation);

            if (this.CustomizeButton != null)
            {
                this.CustomizeButton.DrawAmazBuyButton(Offset + ProductImageLocation);
            }

            if (!BlockBackButton)
            {
                backbutton.DrawAmaBackButton(Offset);
            }

            if (producttype == ProductType.Fish)
            {
                raritydisplay.DrawRarityDisplayManager(Offset);

                this.fish_secretc.DrawFishSecretsManager(Offset);

                // Rank and multiplier are drawn just below the first secret.
                Vector2 PositionToDrawNext = fish_secretc.CentreBottomOfSecretZero;

                if (this.fishrank != null)
                {
                    fishrank.DrawRank(Offset + PositionToDrawNext);
                    if (MultiplierValue != null)
                    {
                        MultiplierValue.DrawEarlyCatchMultiplier_ProductPage(Offset + PositionToDrawNext);
                    }
                    PositionToDrawNext += fishrank.CentreBottomOfSecretZero;
                }
                
                // In portrait orientation, location info goes into the left column below the
                // stacked buttons. X is 80 past the left margin, pulled left by half of
                // difference, and Y starts at buybuttonYPos plus one ExtraYForEachButton for each
                // visible button. For example, an active buy button and a show button with no
                // customize button add two steps.
                if (!Orientation.IsLandscape)
                {
                    PositionToDrawNext.X = MobileDeviceFrame.LeftSpace + (80);
                    PositionToDrawNext.X -= difference * .5f;
                    PositionToDrawNext.Y = buybuttonYPos;

                    if (buybutton.bActive)
                    {
                        PositionToDrawNext.Y += ExtraYForEachButton;
                    }

                    if (Showbutton != null)
                    {
                        PositionToDrawNext.Y += ExtraYForEachButton;
                    }

                    if (this.CustomizeButton != null && this.CustomizeButton.bActive)
                    {
                        PositionToDrawNext.Y += ExtraYForEachButton;
                    }
                }
                else
                {
                    // In landscape, location info sits at the top-right corner of the secrets
                    // panel.
                    PositionToDrawNext = fish_secretc.TopRightOfSecret;
                }

                locationinfo.DrawLocationInfoManager(Offset + PositionToDrawNext);
            }

            if (this.fishmanager != null)
            {
                this.fishmanager.DrawFishListManager(Offset);
            }

            if (roddepthinfo != null)
            {
                // Rod info lines up with the buy button's height and is also given the portrait's
                // centre.
                roddepthinfo.DrawRodInfoManager(Offset + new Vector2(0, buybutton.vLocation.Y) + ProductImageLocation
                    ,portrait.GetCentre());
            }

            if (this.ShowingCloseUp)
            {
                closeupManager.DrawCloseUpManager(Offset);
            }


            if (PopUpActive)
            {
                // The premium-bait flag is passed on so the pop-up can shift its text for the
                // spend panel.
                informatuvepopup.DrawInformativePopUp(Offset, false, IsPremiumBait_OffsetTextInPopUp);
            }
        }




        /// <summary>
        /// Recomputes every position for the current orientation, then re-applies the button
        /// blocking rules. Update calls it again after sales and reveals, and it should also run
        /// after construction and on each rotation.
        /// </summary>
        public void SetPositionsOnRotate(float BaseY, Player player)
        {
            this.BaseYCopy = BaseY;

            if (producttype == ProductType.Fish)
            {
                // Fish pages refresh the portrait status and the rarity display before the common
                // layout.
                this.portrait.CheckStatus(producttype, player);

                this.raritydisplay.SetPoistionsOnRotate();
            }

            portrait.SetPositionsOnRotate(player);
            productDescription.SetPositionsOnRotate();
            this.productheading.SetPositionsOnRotate();

            // Landscape puts the heading at (130, top margin + 160) with content starting 50
            // lower. Portrait moves the heading up to 125 and the content gap to 30.
            headingLocation = new Vector2(130, MobileDeviceFrame.TopSpace + 160);
            float Yhead = headingLocation.Y + 50;

            if (!Orientation.IsLandscape)
            {
                headingLocation.Y = MobileDeviceFrame.TopSpace + 125;
                Yhead = headingLocation.Y + 30;
            }

            ProductImageLocation.X = (80 + MobileDeviceFrame.LeftSpace);
            ProductImageLocation.Y = Yhead;
            ProductDescriptionPosition = new Vector2(352, Yhead);

            // Portrait uses a fixed description X of 500. Landscape places the description 220
            // scaled units right of the image: with LeftSpace 0 and scale 1, the image is at X 80
            // and the description at X 300.
            if (!Orientation.IsLandscape)
            {
                ProductDescriptionPosition.X = 500;
            }
            else
            {
             
                ProductDescriptionPosition.X = ProductImageLocation.X + 200 * FlagSettings.ScaleFactorForSteam + 20 * FlagSettings.ScaleFactorForSteam;
            }


            // The sell price text is rebuilt on every layout so it matches the current sell cost.
            if (producttype == ProductType.Fish && player.collection.collectionentries[ProductArrayIndex].GetIsCurrentlyHeld())
            {
                int holdused = (player.collection.collectionentries[ProductArrayIndex].CurrentlyHeld.GetUnvallidatedValue());
                this.buybutton.SetToSell(holdused > 0);
                if (holdused > 0)
                {
                    this.buybutton.SetUpText("$" + player.fishdata.GetSellCost(ProductArrayIndex, player.livestats.hookbaitdata, player, false) + " " + Localization.Localization.GetText((int)TextID.TackleBoxSell).ToUpper() + " ", ColourData.AmazoniantextDarkGray);
                }
            }

            this.buybutton.SetPositionsOnRotate(Vector2.Zero, false);
            if (!Orientation.IsLandscape)
            {

                // In portrait, the buy button's Y is its top offset plus half its scaled height,
                // so vLocation is the button's centre.
                this.buybutton.vLocation = new Vector2(207 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant,
                    150 + 40 * Sengine.ScreenRationReductionMultiplier.Y);
                this.buybutton.vLocation.Y += this.buybutton.DrawRect.Height * .5f * this.buybutton.scale * Sengine.ScreenRationReductionMultiplier.Y;
            }
            else
            {
                float extraOffset = 200;

                this.buybutton.vLocation = new Vector2(155, 40 * Sengine.ScreenRatioUpwardsMultiplier.Y) * FlagSettings.ScaleFactorForSteam;

                // Shifts the button left when use buttons are drawn larger. For example, with
                // extraScaleForUseButtons 1.2 and a scale factor of 1, the shift is 0.1 of the
                // button width.
                float nullyOffsetX = (FlagSettings.extraScaleForUseButtons - 1) * .5f*FlagSettings.ScaleFactorForSteam;
                buybutton.vLocation.X -= nullyOffsetX * buybutton.DrawRect.Width;

                this.buybutton.vLocation.Y += extraOffset * FlagSettings.ScaleFactorForSteam*Sengine.ScreenRatioUpwardsMultiplier.Y
                    + this.buybutton.DrawRect.Height * .5f*this.buybutton.scale * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }

           

            // Landscape uses a fixed 50-unit step. Portrait uses one and a half scaled button
            // heights.
            float Offset_Y_ForShowButton = 50 * Sengine.ScreenRatioUpwardsMultiplier.Y;

            if (!Orientation.IsLandscape)
            {
                Offset_Y_ForShowButton = this.buybutton.DrawRect.Height * 1.5f * this.buybutton.scale * Sengine.ScreenRationReductionMultiplier.Y;
            }

            if (this.Showbutton != null)
            {
                ShowButtonOffset = new Vector2(0, Offset_Y_ForShowButton);

                if (!this.buybutton.bActive)
                {
                    ShowButtonOffset.Y = 0;
                }

                if (Orientation.IsLandscape)
                {
                    ShowButtonOffset *= FlagSettings.ScaleFactorForSteam;
                }


                this.Showbutton.SetPositionsOnRotate(Vector2.Zero, false);
                this.Showbutton.vLocation = this.buybutton.vLocation + ShowButtonOffset;

            }

            // Customize goes one step below the show button if that is active, otherwise one step
            // below the buy button.
            if (CustomizeButton != null && CustomizeButton.bActive)
            {
                this.CustomizeButton.SetPositionsOnRotate(Vector2.Zero, false);
                this.CustomizeButton.vLocation = this.buybutton.vLocation;
                if (this.Showbutton != null && Showbutton.bActive)
                {
                    this.CustomizeButton.vLocation = Showbutton.vLocation;
                }

                if (Orientation.IsLandscape)
                {
                    CustomizeButton.vLocation.Y += Offset_Y_ForShowButton *FlagSettings.ScaleFactorForSteam;
                }
                else
                {
                    CustomizeButton.vLocation.Y += Offset_Y_ForShowButton;
                }
            }

            // The back button is placed 25 scaled units above the description's top.
            backbutton.SetPositionsOnRotate(ProductDescriptionPosition.Y - (25 * Sengine.ScreenRationReductionMultiplier.Y));

            if (this.ShowingCloseUp)
            {
                this.closeupManager.SetPositionsOnRotate();
            }

            if (producttype == ProductType.Fish)
            {
                // GapOffset is half the buy button's height, so the test below compares against
                // the button's top edge.
                float GapOffset = this.buybutton.DrawRect.Height * .5f * this.buybutton.scale;
                float YPos = ProductDescriptionPosition.Y + productDescription.HeightOfParagraph + 15;

                if (!Orientation.IsLandscape)
                {
                    GapOffset *= Sengine.ScreenRationReductionMultiplier.Y;
                    YPos = ProductDescriptionPosition.Y + productDescription.HeightOfParagraph * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant + 45;

                    Vector2 PSize = this.portrait.GetSizeOfFrame();

                    // ExtraYForEachButton, difference and buybuttonYPos are portrait-only inputs
                    // to Draw's location-info placement. They keep their last values while in
                    // landscape.
                    ExtraYForEachButton = this.buybutton.DrawRect.Height * 1.5f * this.buybutton.scale * Sengine.ScreenRationReductionMultiplier.Y;

                    difference = (285) * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant- PSize.X;

                    buybuttonYPos = this.portrait.GetSizeOfFrame().Y + this.ProductImageLocation.Y + (40 * Sengine.ScreenRationReductionMultiplier.Y);
                }
                else
                {
                    GapOffset *= Sengine.ScreenRatioUpwardsMultiplier.Y;
                    YPos = ProductDescriptionPosition.Y + productDescription.HeightOfParagraph * FlagSettings.ScaleFactorForSteam + 45;
                }



                // The secrets panel never starts above the top of the buy button: YPos takes the
                // larger of the paragraph-based value and the button's top edge in page space.
                if (this.buybutton.vLocation.Y + ProductImageLocation.Y - GapOffset > YPos)
                {
                    YPos = this.buybutton.vLocation.Y + ProductImageLocation.Y - GapOffset;
                }

                this.fish_secretc.SetPositionsOnRotate(YPos, ProductDescriptionPosition.X, player);

                // The multiplier is rechecked on each layout, so the display appears or is
                // switched off as the collection entry changes.
                int multiplier = player.collection.collectionentries[ProductArrayIndex].GetMultiplier(player);

                if (multiplier > 1)
                {
                    MultiplierValue = new EarlyCatchMultiplier();
                    MultiplierValue.Activate(multiplier);
                }
                else
                {
                    if (MultiplierValue != null)
                    {
                        MultiplierValue.bActive = false;
                    }
                }
            }


            // The use buttons start at the buy button's position. They are pushed below the
            // description when the buy button sits higher than the paragraph's height.
            Vector2 ToSetForUseButton = buybutton.vLocation;
            if (Orientation.IsLandscape)
            {
                if (this.buybutton.vLocation.Y < productDescription.HeightOfParagraph)
                {
                    ToSetForUseButton.Y = this.productDescription.HeightOfParagraph + this.buybutton.DrawRect.Height * .5f * this.buybutton.scale;
                }

                // X mirrors the buy button from the right edge: reference width minus 10, minus
                // two scaled button widths, minus the image X and the buy button's X.
                ToSetForUseButton.X = Sengine.ReferenceScreenRes.X -10 - (buybutton.DrawRect.Width*buybutton.scale*2) - ProductImageLocation.X - buybutton.vLocation.X;
            }
            else
                if (this.buybutton.vLocation.Y < productDescription.HeightOfParagraph)
                {
                    ToSetForUseButton.Y = this.productDescription.HeightOfParagraph + this.buybutton.DrawRect.Height * .5f + 10;
                }

            this.usebuttonmanager.SetPositionsOnRotate(ToSetForUseButton);

            if (PopUpActive)
            {
                informatuvepopup.SetPositionsOnRotate(player);
            }

            if (this.fishmanager != null)
            {
                this.fishmanager.SetPositionsOnRotate(player);
            }

            if (roddepthinfo != null)
            {
                roddepthinfo.SetPositionsOnRotate(false, Vector2.Zero, 0, 0);

            }

            if (this.arrowForLevelUp != null)
            {
                arrowForLevelUp.SetPositionsOnRotate(4);
                // The arrow's draw origin is fixed at X 30 after its own layout call.
                arrowForLevelUp.DrawOrigin.X = 30;
            }

            if (this.fishrank != null)
            {
                this.fishrank.SetPositionOnRotate();
            }

            if (locationinfo != null)
            {
                locationinfo.SetPositionsOnRotate();
            }

            if (MultiplierValue != null)
            {
                // The multiplier is positioned relative to the rank display.
                MultiplierValue.SetPositionsOnRotate_ProductPage(fishrank);

            }

            // The blocking rules run after every layout as well as in the constructor.
            this.CheckDisableButtons(player);
        }



        /// <summary>
        /// Blocks buying and revealing while catch results are shown, during the set-complete
        /// tutorial, when buying and selling are globally off (except during the OpenShop
        /// tutorial), or when ForceBlockSellButton is set. Buy and show are deactivated, while
        /// customize is set to null. Island customization being off removes customize on its own.
        /// </summary>
        private void CheckDisableButtons(Player player)
        {
            if (player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.CatchResult
                || TutorialManager.activeTutorial == TutorialType.LevelUp_SetComplete
                || (!GameFlags.CanBuySell && TutorialManager.activeTutorial != TutorialType.OpenShop)
                || ForceBlockSellButton)
            {
                this.buybutton.bActive = false;

                if (this.Showbutton != null)
                {
                    this.Showbutton.bActive = false;
                }
                CustomizeButton = null;
            }

            if (!GameFlags.CanPlaceIslandCustomization)
            {
                CustomizeButton = null;
            }
        }
    }
}
