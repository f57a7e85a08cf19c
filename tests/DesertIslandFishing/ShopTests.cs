/*
 * Drives the running game through its shop screens by tapping computed screen points, then checks
 * what each purchase or screen changes in the player's state. Each test first marks the shop
 * tutorials complete and returns to the menu. It then opens one device, such as the tackle box,
 * fish map, buy-something screen, multiplier video or junk-mail info. It waits for that device's
 * lerper to reach zero, taps, and asserts on coins, pearls, held bait, rod levels, unlocked slots
 * or read counters. Private fields are read by reflection through F, and every read or change of
 * game state runs through OnGameThread. Tap points are rebuilt by adding up the same offsets the
 * on-screen frames use when they check a tap.
 */
using System.Collections;
using System.Reflection;
using DesertIslandFishing;
using DesertIslandFishing.FishMap.FishMapArray;
using DesertIslandFishing.FishMap.FishMapArray.FishDepthEntry;
using DesertIslandFishing.GeneralUI.DeviceInformation;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.DeviceStuff.TaskBar;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.GeneralUI.Spender;
using DesertIslandFishing.PalmPilot.Shop.DealIcons;
using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing.TackleBox.RowContainer;
using DesertIslandFishing.TackleBox.RowContainer.Buttons;
using DesertIslandFishing.TackleBox.RowContainer.Products;
using DesertIslandFishing.Tutorials;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tests.DesertIslandFishing
{
    /// <summary>
    /// Every class in this xUnit collection shares one RunningGame and runs one test at a time.
    /// State left by one test is seen by the next, so each test first sets the coins, pearls or
    /// flags it depends on.
    /// </summary>
    [Collection("Running game")]
    public class ShopTests
    {
        readonly RunningGame game;
        public ShopTests(RunningGame game) { this.game = game; }

        /// <summary>
        /// Looks the field up on the runtime type, public or not. A private field declared only on
        /// a base type is not found, and a wrong name makes GetField return null, so GetValue then
        /// throws.
        /// </summary>
        static object F(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>A player past the first cast whose save has the shop, bait, hooks and map unlocked, back at the island.</summary>
        void ReachMenuWithShopUnlocked()
        {
            // ReachMenu runs first; the save is then changed on the game thread and the menu is
            // entered again so the changes take effect.
            game.ReachMenu();
            game.OnGameThread(() =>
            {
                Player player = game.Player;
                // Marks every tutorial the shop, bait, hooks and map depend on as complete.
                foreach (TutorialType t in new[] { TutorialType.CastForTheFirstTime, TutorialType.HasCaughtTackleBox, TutorialType.OpenShop, TutorialType.RevealeBasicBait,
                    TutorialType.UnlockHooks, TutorialType.HasCaughtFishMap, TutorialType.ShowFishMap })
                {
                    player.stats.SetTutorialComplete(t);
                }
                // Recomputes GameFlags from the changed player, as on loading a save, so the newly
                // completed tutorials count.
                GameFlags.SetFlagsOnLoadingPlayer(player);
                // Clears any tutorial in progress so none runs over the menu and takes its taps.
                TutorialManager.activeTutorial = TutorialType.None;
                TutorialManager.TutorialIsActive = false;
            });
            // Passes through MenuSetUp into Menu, then lets 120 frames run so the menu has settled
            // before the first tap.
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            game.Frames(120);
        }

        /// <summary>
        /// Reaches the tackle box manager through the game's non-public gamestatemanager field.
        /// </summary>
        object Tackle()
        {
            return F(F(game.Game, "gamestatemanager"), "tackleboxmanager");
        }

        /// <summary>Where a product of a row sits on screen, as its frame checks a tap.</summary>
        Vector2 ProductPoint(ProductType type, int slot)
        {
            // Sums the rows' top position and vertical drag, the row's origin and its offset to a
            // product's centre, the arrow pair's drag-line offset, the row's horizontal drag, and
            // the product's and frame's own locations. Scrolling either way therefore moves the
            // result, as the drag test below relies on.
            return game.OnGameThread(() =>
            {
                object rows = F(Tackle(), "productrows");
                foreach (object row in (IList)F(rows, "rowmanagers"))
                {
                    // Only the first row whose product type matches is used; an out-of-range slot
                    // throws when the product list is indexed.
                    if ((ProductType)F(row, "producttype") != type) continue;
                    ProductManager product = (ProductManager)((IList)F(row, "productmanagers"))[slot];
                    return (Vector2)F(rows, "TopPos") + (Vector2)F(rows, "VerticalDrag") + (Vector2)F(row, "TopLeftOrigin")
                        + (Vector2)F(row, "OffsetToCenterOfProduct") + ((ArrowPair)F(row, "arrowpair")).GetDraglineOffset()
                        + (Vector2)F(row, "DragOffset") + product.Location + product.productframe.vLocation;
                }
                // Reached only when no row has the requested type.
                throw new System.Exception("no row " + type);
            });
        }

        /// <summary>A button of the open product page, where it checks a tap.</summary>
        Vector2 PagePoint(System.Func<ProductPageManager, AmazBuyButton> button)
        {
            return game.OnGameThread(() =>
            {
                ProductPageManager page = (ProductPageManager)F(Tackle(), "productpagemanager");
                // A page button's location is relative to the product image, so the image location
                // is added to it.
                return button(page).vLocation + (Vector2)F(page, "ProductImageLocation");
            });
        }

        void OpenTackleBox()
        {
            // Opens the tackle box through its shortcut button on the menu.
            game.Tap(game.OnGameThread(() => ShortCutButtonManager.TackleBoxLocation));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.TackleView, 300);
            // A lerper value of zero means the frame has stopped sliding in, so computed points
            // match where things are drawn.
            game.WaitFor(() => (float)F(F(Tackle(), "lerper"), "Value") == 0f, 300);
        }

        void OpenProduct(ProductType type, int slot)
        {
            game.Tap(ProductPoint(type, slot));
            // The tap must switch the tackle box into its product-page state; the 30 frames after
            // it let the page settle before its buttons are tapped.
            game.WaitFor(() => (TackleBoxState)F(Tackle(), "state") == TackleBoxState.ProductPage, 300);
            game.Frames(30);
        }

        /// <summary>Taps the close icon of a device frame once its task bar has slid in.</summary>
        void CloseDevice(object device = null)
        {
            // With no device given, closes the tackle box's own device; other screens pass their
            // own device.
            object taskbar = game.OnGameThread(() => F(device ?? F(Tackle(), "device"), "taskbarmanager"));
            // Waits for the task bar to slide in so the close icon is where it will be tapped;
            // closing must leave the game in Menu.
            game.WaitFor(() => (float)F(F(taskbar, "lerper"), "Value") == 0f, 300);
            game.Tap(game.OnGameThread(() => ((TaskBarIcon)F(taskbar, "CloseIcon")).vLocation));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.Menu, 300);
        }

        [Fact]
        public void TackleBox_BuyBaitWithGold_AndEquipIt()
        {
            ReachMenuWithShopUnlocked();
            // GiveCoins of the difference sets coins to exactly 100, whatever the player held; for
            // example, 37 held gives 63.
            game.OnGameThread(() => game.Player.inventory.GiveCoins(100 - game.Player.inventory.GetCoins(false)));
            OpenTackleBox();
            // Dragging the rods row one rod along scrolls it, and the rod the drag ends on does not open.
            Vector2 second = ProductPoint(ProductType.Rods, 1);
            // Drags from the second rod's point to where the first rod is.
            game.Drag(second, ProductPoint(ProductType.Rods, 0));
            game.Frames(5);
            // The drag must leave the tackle box in Store, so ending a drag on a rod does not open
            // it.
            Assert.Equal(TackleBoxState.Store, game.OnGameThread(() => (TackleBoxState)F(Tackle(), "state")));
            // The second rod must have moved more than 100 units left of where the drag started.
            Assert.True(ProductPoint(ProductType.Rods, 1).X < second.X - 100f);
            OpenProduct(ProductType.Bait, 1);
            const int bait = 10; // the second basic bait, 10 gold for 25
            // The count held before buying; the later check expects it plus 25.
            int held = game.OnGameThread(() => game.Player.inventory.hookinventory.GetNumberHeld(bait, true, false));

            game.Tap(PagePoint(page => (AmazBuyButton)F(page, "buybutton")));
            game.Frames(10);

            // 100 coins less the 10-coin price leaves 90.
            Assert.Equal(90, game.OnGameThread(() => game.Player.inventory.GetCoins(false)));
            // A count below zero before the buy is treated as zero, so the result must then be
            // exactly 25.
            Assert.Equal(System.Math.Max(held, 0) + 25, game.OnGameThread(() => game.Player.inventory.hookinventory.GetNumberHeld(bait, true, false)));

            Vector2 use = PagePoint(page => ((UseButtonManager)F(page, "usebuttonmanager")).Usebutton);
            Assert.InRange(use.X, 0f, SEngine.Sengine.ReferenceScreenRes.X); // on the screen, where a finger reaches it
            game.Tap(use);
            game.Frames(5);
            // Tapping Use makes the bought bait the selected bait.
            Assert.Equal(bait, game.OnGameThread(() => game.Player.inventory.hookinventory.SelectedBait));
            CloseDevice();
        }

        [Fact]
        public void TackleBox_BuyPremiumBaitWithPearls()
        {
            ReachMenuWithShopUnlocked();
            // Sets pearls to exactly 150 the same way coins are set above, passing the player's
            // analytics progress along.
            game.OnGameThread(() => game.Player.inventory.GvePl(150 - game.Player.inventory.GetPl(false), game.Player.stats.analyticsProgress));
            OpenTackleBox();
            OpenProduct(ProductType.Bait, 3);
            // The bait id comes from GameFlags rather than a literal.
            int bait = GameFlags.NRB; // the first special bait, 100 pearls for 25
            int held = game.OnGameThread(() => game.Player.inventory.hookinventory.GetNumberHeld(bait, true, false));

            game.Tap(PagePoint(page => (AmazBuyButton)F(page, "buybutton")));
            game.Frames(30);
            // A pearl purchase opens a confirming popup first, and the buy happens only once its
            // spend button is tapped.
            Assert.True(game.OnGameThread(() => ProductPageManager.PopUpActive));
            game.Tap(SpendPoint(game.OnGameThread(() => ProductPageManager.informatuvepopup), Vector2.Zero));
            game.Frames(10);

            // 150 pearls less the 100-pearl price leaves 50.
            Assert.Equal(50, game.OnGameThread(() => game.Player.inventory.GetPl(false)));
            Assert.Equal(System.Math.Max(held, 0) + 25, game.OnGameThread(() => game.Player.inventory.hookinventory.GetNumberHeld(bait, true, false)));
            CloseDevice();
        }

        [Fact]
        public void TackleBox_UpgradeTheStartingRodWithGold()
        {
            ReachMenuWithShopUnlocked();
            // Coins are set to 1000 so the upgrade is affordable; the exact price is not checked.
            game.OnGameThread(() => game.Player.inventory.GiveCoins(1000 - game.Player.inventory.GetCoins(false)));
            OpenTackleBox();
            OpenProduct(ProductType.Rods, 0);
            // Reads the level of the first rod of the currently selected hero before buying.
            int level = game.OnGameThread(() => game.Player.inventory.rodinfo[(int)game.Player.herocontainer.GetCurentlySelectedHero()].rods[0].GetLevel(false));

            game.Tap(PagePoint(page => (AmazBuyButton)F(page, "buybutton")));
            game.Frames(10);

            // One buy raises that rod's level by exactly one.
            Assert.Equal(level + 1, game.OnGameThread(() => game.Player.inventory.rodinfo[(int)game.Player.herocontainer.GetCurentlySelectedHero()].rods[0].GetLevel(false)));
            // Any spend is accepted, as long as coins fall below 1000.
            Assert.True(game.OnGameThread(() => game.Player.inventory.GetCoins(false)) < 1000);
            CloseDevice();
        }

        [Fact]
        public void FishMap_TapAFishOpensItsPage()
        {
            ReachMenuWithShopUnlocked();
            game.Tap(game.OnGameThread(() => ShortCutButtonManager.FishMapLocation));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.FishMap, 300);
            // The fish map manager, read from the game state manager like the tackle box.
            object map = game.OnGameThread(() => F(F(game.Game, "gamestatemanager"), "fishmapmanager"));
            object devicepage = game.OnGameThread(() => F(map, "devicepage"));
            // Waits for the map's device page to finish sliding in before tapping a fish.
            game.WaitFor(() => ((BaseDevicePageHandler)devicepage).lerper.Value == 0f, 300);

            game.Tap(game.OnGameThread(() =>
            {
                object array = F(map, "fishmaparray");
                foreach (FishDepth_Entry entry in (IList)F(array, "entries"))
                {
                    if (!entry.Active) continue;
                    // The point of the first active entry: map origin, scroll offset, the width of
                    // the marker and number column, the entry's location and its fish outline's
                    // location.
                    return (Vector2)F(array, "MapOrigin") + (Vector2)F(array, "ScrollOffset") + new Vector2(FishMapArrayManager.WidthOfMarkersAndNumber, 0f)
                        + entry.Location + ((FishOutline)F(entry, "fishOutline")).vLocation;
                }
                // Reached only when no entry is active.
                throw new System.Exception("no fish on the map");
            }));
            game.Frames(5);

            // The tap must create the fish page, and its back button must set it to null again.
            Assert.NotNull(game.OnGameThread(() => F(map, "fishpage")));
            game.Tap(game.OnGameThread(() => ((AmaBackButton)F(F(map, "fishpage"), "backbutton")).vLocation));
            game.WaitFor(() => F(map, "fishpage") == null, 300);
            // The map's own device is passed, since the default would close the tackle box's
            // device.
            CloseDevice(game.OnGameThread(() => F(devicepage, "device")));
        }

        /// <summary>Where the spend button of a popup's spender checks a tap.</summary>
        Vector2 SpendPoint(InformativePopUp popup, Vector2 offset)
        {
            return game.OnGameThread(() =>
            {
                // The spend button's point adds the spender's location, its button collection
                // position and the button's location to the given offset.
                SpenderManager spender = (SpenderManager)F(popup, "spendermanager");
                SpendButtonHolder holder = (SpendButtonHolder)F(spender, "spendbutton");
                return offset + spender.vLocation + (Vector2)F(spender, "SpendButtonCollectionPosution") + holder.spendbutton.vLocation;
            });
        }

        [Fact]
        public void BuySomething_AnInventorySlotWithPearls()
        {
            ReachMenuWithShopUnlocked();
            game.OnGameThread(() => game.Player.inventory.GvePl(150 - game.Player.inventory.GetPl(false), game.Player.stats.analyticsProgress));
            // Unlocked slots are counted before buying; the check expects one more.
            int slots = game.OnGameThread(() => game.Player.collection.GetTotalNumberOfInventorySlotsUnlocked(false, true));
            // As the catch result's "buy more" button does when the inventory is full.
            game.OnGameThread(() => global::DesertIslandFishing.BuySomething.BuySomethingManager.SetType(global::DesertIslandFishing.BuySomething.BuyType.InventorySlot));
            // SetType must come before GoTo, so the buy-something screen is set up for an
            // inventory slot.
            game.GoTo(GAMESTATE.BuySomethingSetUp, GAMESTATE.BuySomething);
            object screen = game.OnGameThread(() => F(F(game.Game, "gamestatemanager"), "buysomethingmanager"));
            BaseDevicePageHandler device = game.OnGameThread(() => (BaseDevicePageHandler)F(screen, "devicehandler"));
            game.WaitFor(() => device.lerper.Value == 0f, 300);

            // Taps the spend button of the screen's popup, with no extra offset.
            game.Tap(SpendPoint(game.OnGameThread(() => (InformativePopUp)F(screen, "informatuvepopup")), Vector2.Zero));
            game.Frames(5);

            Assert.Equal(slots + 1, game.OnGameThread(() => game.Player.collection.GetTotalNumberOfInventorySlotsUnlocked(false, true)));
            // 150 pearls less the slot's cost leaves 50.
            Assert.Equal(50, game.OnGameThread(() => game.Player.inventory.GetPl(false)));
            // After the buy, the screen returns to the menu without a further tap.
            game.WaitFor(() => Game1.gamestate == GAMESTATE.Menu, 300);
        }

        [Fact]
        public void MultiplierVideo_WatchedAdGrantsTheMultiplierTime()
        {
            ReachMenuWithShopUnlocked();
            // The tiny TV on the game HUD opens the multiplier video when tapped at its position.
            object tv = game.OnGameThread(() => F(GameStateManager.gamehudmanager, "tinyTV"));
            game.WaitFor(() => (float)F(F(tv, "lerper"), "Value") == 0f, 300);
            game.Tap(game.OnGameThread(() => (Vector2)F(tv, "Postion")));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.MultiplierVideo, 300);
            object screen = game.OnGameThread(() => F(F(game.Game, "gamestatemanager"), "multipliervideo"));
            BaseDevicePageHandler device = game.OnGameThread(() => (BaseDevicePageHandler)F(screen, "device"));
            game.WaitFor(() => device.lerper.Value == 0f, 300);
            // Kept as a function and called on the game thread for each tap, so the watch button's
            // point is read fresh each time.
            System.Func<Vector2> watchButton = () =>
            {
                object watch = F(F(screen, "videostuff"), "watchbutt");
                return (Vector2)F(watch, "Position") + ((AmazBuyButton)F(watch, "buybutton")).vLocation;
            };

            // An ad that fails to play ends the video state, so the page takes taps again.
            game.OnGameThread(() => SpringAdvert.AdvertManager.ViewerOutcome = SpringAdvert.AdvertResult.Failed);
            // The finally block puts the outcome back to Success even if the tap throws, because
            // the fixture and its advert setting are shared by later tests.
            try
            {
                game.Tap(game.OnGameThread(watchButton));
                game.Frames(5);
            }
            finally
            {
                game.OnGameThread(() => SpringAdvert.AdvertManager.ViewerOutcome = SpringAdvert.AdvertResult.Success);
            }
            // A failed ad must leave the page out of its watching state.
            Assert.False(game.OnGameThread(() => (bool)F(screen, "WatchingVideo")));

            game.Tap(game.OnGameThread(watchButton));
            game.Frames(5);

            // The stand-in service played the ad to the end; the reward code gave the timed multiplier.
            Assert.True(game.OnGameThread(() => (bool)F(screen, "IsVideoResults")));
            // The multiplier's end time, read from the player's time pack, must lie more than 50
            // minutes past the local time now.
            Assert.True(game.OnGameThread(() => ((SEngine.Time.TimePack)F(game.Player.tp, "tpFM")).EndTime > System.DateTime.Now.AddMinutes(50)));
            // Closes the device held by the multiplier screen's page handler.
            CloseDevice(game.OnGameThread(() => F(device, "device")));
        }

        [Fact]
        public void JunkMailInfo_WatchButtonPlaysAnInterstitialAndComesBack()
        {
            ReachMenuWithShopUnlocked();
            // A player who has read a junk mail sees the junk-mail counter.
            game.OnGameThread(() => { game.Player.stats.ReadJunkMail(true); GameFlags.SetFlagsOnLoadingPlayer(game.Player); });
            object junk = game.OnGameThread(() => F(GameStateManager.gamehudmanager, "junkmailUI"));
            game.WaitFor(() => (float)F(F(junk, "lerper"), "Value") == 0f, 300);
            game.Tap(game.OnGameThread(() => ((IconButton)F(junk, "icon")).vLocation));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.ShowJunkMailInfoSet, 300);
            object screen = game.OnGameThread(() => F(F(game.Game, "gamestatemanager"), "junkmailinfo"));
            BaseDevicePageHandler device = game.OnGameThread(() => (BaseDevicePageHandler)F(screen, "devicehandler"));
            game.WaitFor(() => device.lerper.Value == 0f, 300);
            // Counts real and fake junk mail read together, since the check only needs the sum to
            // rise by one.
            int read = game.OnGameThread(() => (int)F(game.Player.stats, "TotalJunkMailRead") + (int)F(game.Player.stats, "TotalFakeJunkMailRead"));

            // The watch button's point is its location plus the screen's button position.
            game.Tap(game.OnGameThread(() => (Vector2)F(screen, "buttonpos") + ((AmazBuyButton)F(screen, "button")).vLocation));
            // The game must enter the Interstitial state within a limit of 120.
            game.WaitFor(() => Game1.gamestate == GAMESTATE.Interstitial, 120);
            // The stand-in network advert plays to its end, then the game's own advert shows until tapped.
            game.WaitFor(() => (bool)F(F(F(game.Game, "gamestatemanager"), "interstitialmanager"), "ShowingCustomAdvert"), 300);
            object poster = game.OnGameThread(() => F(F(F(game.Game, "gamestatemanager"), "interstitialmanager"), "FakeInterstitial"));
            // Waits for the game's own advert to finish sliding in before tapping it away.
            game.WaitFor(() => (float)F(F(poster, "lerper"), "Value") == 0f, 600);
            game.Tap(new Vector2(512, 384));
            // Tapping it returns the game to the junk-mail info state.
            game.WaitFor(() => Game1.gamestate == GAMESTATE.ShowJunkMailInfoSet, 600);

            // Watching through adds exactly one to the combined read count.
            Assert.Equal(read + 1, game.OnGameThread(() => (int)F(game.Player.stats, "TotalJunkMailRead") + (int)F(game.Player.stats, "TotalFakeJunkMailRead")));
            CloseDevice(game.OnGameThread(() => F(device, "device")));
        }

        [Fact]
        public void Purchase_ShortOfPearlsTheStoreAnswersUnpaid_NothingIsGranted()
        {
            ReachMenuWithShopUnlocked();
            // GvePl of minus the current pearls leaves zero pearls, so the slot cannot be paid
            // for.
            game.OnGameThread(() => game.Player.inventory.GvePl(-game.Player.inventory.GetPl(false), game.Player.stats.analyticsProgress));
            int slots = game.OnGameThread(() => game.Player.collection.GetTotalNumberOfInventorySlotsUnlocked(false, true));
            game.OnGameThread(() => global::DesertIslandFishing.BuySomething.BuySomethingManager.SetType(global::DesertIslandFishing.BuySomething.BuyType.InventorySlot));
            game.GoTo(GAMESTATE.BuySomethingSetUp, GAMESTATE.BuySomething);
            object screen = game.OnGameThread(() => F(F(game.Game, "gamestatemanager"), "buysomethingmanager"));
            BaseDevicePageHandler device = game.OnGameThread(() => (BaseDevicePageHandler)F(screen, "devicehandler"));
            game.WaitFor(() => device.lerper.Value == 0f, 300);
            InformativePopUp popup = game.OnGameThread(() => (InformativePopUp)F(screen, "informatuvepopup"));

            // Too few pearls: the spend button opens the pearl shop; the player picks a pack.
            game.Tap(SpendPoint(popup, Vector2.Zero));
            // With too few pearls, the spend tap opens the pearl shop inside the same popup.
            game.WaitFor(() => popup.ShowingShop, 300);
            object deals = game.OnGameThread(() => F(F(popup, "shopmanager"), "dealsarray"));
            DealStrip strip = game.OnGameThread(() =>
            {
                // Picks the first strip that is neither a more-info strip nor a use-pearls strip,
                // so it is a pack bought from the store.
                foreach (DealStrip d in (IList)F(deals, "dealStrips")) if (!d.ISMoreInfo && !d.IsUsePearls) return d;
                throw new System.Exception("no pack to buy");
            });
            // The strip must have slid in and its draw delay run out before its button is drawn
            // where it will be tapped.
            game.WaitFor(() => (float)F(F(strip, "lerper"), "Value") == 0f && (float)F(strip, "DrawDelay") <= 0f, 300);
            // The go button's point adds the deals array's top offset and drag offset to the
            // strip's centre point.
            game.Tap(game.OnGameThread(() => (Vector2)F(deals, "TopOffset") + (Vector2)F(deals, "DragOffset") + (Vector2)F(strip, "CenterPoint")
                + ((IAP_GoButton)F(strip, "iap_gobutton")).spendbutton.vLocation));
            // Assigned inside the wait condition, so the asserts and waits below read the same
            // wait manager the condition found.
            object wait = null;
            // Waits until the wait manager exists and is no longer waiting for the store's answer.
            game.WaitFor(() => (wait = F(F(popup, "shopmanager"), "iapwaitmanager")) != null && !(bool)F(wait, "Waiting"), 300);

            // The store answered unpaid: the game says so and grants nothing.
            Assert.False(game.OnGameThread(() => (bool)F(wait, "WasSuccess")));
            // Pearls stay at zero and unlocked slots stay unchanged, so nothing was granted.
            Assert.Equal(0, game.OnGameThread(() => game.Player.inventory.GetPl(false)));
            Assert.Equal(slots, game.OnGameThread(() => game.Player.collection.GetTotalNumberOfInventorySlotsUnlocked(false, true)));
            game.Frames(60);
            game.Tap(new Vector2(512, 384));
            // The tap dismisses the wait manager's message, and it must then be inactive.
            game.WaitFor(() => !((global::DesertIslandFishing.PalmPilot.Shop.IAPPleaseWait)wait).IsActive(), 300);

            // Back out of the shop, then the popup, to the island.
            game.Tap(game.OnGameThread(() => ((AmaBackButton)F(F(F(popup, "shopmanager"), "homeicon"), "amabck")).vLocation));
            game.WaitFor(() => !popup.ShowingShop, 300);
            game.WaitFor(() => (float)F(F(popup, "lerper"), "Value") == 0f, 300);
            game.Tap(game.OnGameThread(() => ((AmaBackButton)F(popup, "backbutton")).vLocation));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.Menu, 300);
        }
    }
}
