/*
 * Drives the running game through its screens the way a player would, with taps, keyboard keys and
 * a virtual SDL pad, and checks the journal trade, the book level-up, two secret screens, the hero
 * map and wall posts. It reads and sets private game state by reflection. Each test starts from
 * the island menu through ReachMenu or ReachMenuHolding, and every read or write of game state
 * goes through OnGameThread. Screen positions for taps are added up from fields reached with F and
 * V. The `set` field carries the fish set chosen in ReachMenuHolding into OpenWantedSet and the
 * assertions, and each test leaves the game back at the menu for whichever test runs next.
 */
using System.Collections;
using System.Reflection;
using DesertIslandFishing;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.Journal.SelfHelpBookEarned;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.Secrets;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using LerpHandler_Float = SEngine.LerpHandler_Float;
using Xunit;

namespace Tests.DesertIslandFishing
{
    /// <summary>
    /// Every class in this collection shares one RunningGame, and xUnit runs a collection's tests
    /// one after another, so screen, player and flag changes carry from one test into the next.
    /// </summary>
    [Collection("Running game")]
    public class JournalHeroTests
    {
        /// <summary>
        /// The shared game fixture, injected by xUnit from the collection.
        /// </summary>
        readonly RunningGame game;
        public JournalHeroTests(RunningGame game) { this.game = game; }

        /// <summary>Follows a path of fields (a number picks a list item) from an object.</summary>
        static object F(object o, params string[] path)
        {
            // Each step looks up a field of any visibility, instance or static, on the current
            // object's runtime type, or indexes into a list. For example, F(game.Game,
            // "gamestatemanager", "journalmanager") returns the journal screen's manager. A name
            // that matches no field makes GetField return null, so GetValue throws, and a null
            // along the path throws at GetType.
            foreach (string name in path)
            {
                int index;
                // A step that parses as an integer is always taken as a list index ("0" is item
                // 0), so a field whose name is all digits cannot be followed.
                if (int.TryParse(name, out index)) o = ((IList)o)[index];
                else o = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
            }
            return o;
        }

        /// <summary>
        /// Reads and unboxes the Vector2 on the game thread so it is not read while a frame is
        /// updating it.
        /// </summary>
        Vector2 V(object o, params string[] path) { return game.OnGameThread(() => (Vector2)F(o, path)); }

        /// <summary>
        /// The first player in the game's players array is the one every test acts on.
        /// </summary>
        Player ThePlayer() { return ((Player[])F(game.Game, "players"))[0]; }

        /// <summary>
        /// Each screen's manager is a field of the game's gamestatemanager, named by the argument,
        /// for example "journalmanager".
        /// </summary>
        object Screen(string manager) { return F(game.Game, "gamestatemanager", manager); }

        /// <summary>
        /// Written only by ReachMenuHolding; until that runs it holds the default value or whatever
        /// an earlier test left.
        /// </summary>
        FishSetCategory set;

        /// <summary>
        /// The island menu with the journal and hero select unlocked, a trade wanted for a set the
        /// hero can catch, and the first fishOfTheSet fish of that set caught.
        /// </summary>
        void ReachMenuHolding(int fishOfTheSet)
        {
            // Starts from the menu so the player changes below are made while no journal or map
            // screen is open.
            game.ReachMenu();
            set = game.OnGameThread(() =>
            {
                Player player = ThePlayer();
                // These three tutorials are marked done before the flags are rebuilt on the next
                // line, so the flags follow from them.
                foreach (TutorialType t in new[] { TutorialType.HasCaughtJournal, TutorialType.LevelUp_SetComplete, TutorialType.SelvanexRevealed })
                    player.stats.SetTutorialComplete(t);
                GameFlags.SetFlagsOnLoadingPlayer(player);
                // Stays None if no set passes CheckCatch; the trade and the fish loop below then
                // use None as the set.
                FishSetCategory catchable = FishSetCategory.None;
                // Picks the lowest set index whose CheckCatch succeeds for this player, skipping
                // CatchOfTheDay, and stops at the first match.
                for (int i = 0; i < player.fishdata.fishbyset.Length && catchable == FishSetCategory.None; i++)
                {
                    bool threshold, giant;
                    if (i != (int)FishSetCategory.CatchOfTheDay && player.fishdata.fishbyset[i].CheckCatch(player, out threshold, out giant)) catchable = (FishSetCategory)i;
                }
                // Adds a wanted trade for the set only when there is none yet, so running this
                // again in a later test adds no duplicate.
                if (!player.trades.CurrentTrades.Exists(t => t.FishCategory == catchable))
                    player.trades.CurrentTrades.Add(new TradeItem(catchable, CatchType.CanCatch));
                var fish = player.fishdata.fishbyset[(int)catchable].fish;
                // Bounded by the set's fish count: 0 lands nothing, 1 lands the first fish, and
                // int.MaxValue lands every fish of the set.
                for (int i = 0; i < fishOfTheSet && i < fish.Count; i++)
                {
                    bool complete, full;
                    player.collection.LandedFish(SpecialDrop.None, fish[i], out complete, player, out full);
                }
                return catchable;
            });
            // The menu is entered again through MenuSetUp after the player changes, and 120 frames
            // pass, so the HUD is settled before a test taps it.
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            game.Frames(120);
        }

        /// <summary>
        /// The journal's page manager, read again on each call so it reflects the current page
        /// state.
        /// </summary>
        object Page() { return F(Screen("journalmanager"), "journalpagemanager"); }

        /// <summary>Opens the journal from the HUD, then the wanted set's entry; returns the set's detail view.</summary>
        object OpenWantedSet()
        {
            // The HUD journal shortcut's position is read on the game thread and tapped; the state
            // switch may take up to 300 frames.
            game.Tap(game.OnGameThread(() => ShortCutButtonManager.JournalLocation));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.Journal, 300);
            // An X offset of 0 means the journal has slid fully in, so icon positions read after
            // this are where they are drawn.
            game.WaitFor(() => ((Vector2)F(Screen("journalmanager"), "Offset")).X == 0f);
            object entry = game.OnGameThread(() =>
            {
                // Finds the shown entry button for the wanted set; if none matches, entry is null
                // and reading its location throws.
                foreach (object e in (IList)F(Page(), "entrylistmanager", "CurrentDisplayedIcons", "setentrybuttons"))
                    if ((FishSetCategory)F(e, "fishset") == set) return e;
                return null;
            });
            game.Tap(V(entry, "vLocation"));
            // The detail view counts as open only after the page reports ShowingDetailView and its
            // sideways slide reaches -952.
            game.WaitFor(() => F(Page(), "screenstate").ToString() == "ShowingDetailView", 60);
            game.WaitFor(() => ((Vector2)F(Page(), "SidewaysLerpOffset")).X == -952f);
            return game.OnGameThread(() => F(Page(), "detailview"));
        }

        /// <summary>Where the detail view draws what it lays out at a point: the set's window sits one window width in.</summary>
        Vector2 InDetailView(object detail, Vector2 laidOut)
        {
            // Only the Y of CentrePoint is used. For example, laidOut (100, 50), CentrePoint.Y 384
            // and a drag of 0 give (137, 434).
            return laidOut + new Vector2(37f, V(detail, "CentrePoint").Y + V(detail, "CurrentDragOfset").Y);
        }

        [Fact]
        public void JournalOpensOnACaughtFishsEntry()
        {
            ReachMenuHolding(1);
            // The index of the first fish of the set, the one fish ReachMenuHolding(1) landed.
            int caught = game.OnGameThread(() => ThePlayer().fishdata.fishbyset[(int)set].fish[0].THisFishIndex);
            object detail = OpenWantedSet();

            // Returns -1 if no icon shows the caught fish; "-1" then parses as an index and
            // indexing the list fails.
            int icon = game.OnGameThread(() =>
            {
                IList icons = (IList)F(detail, "seticonmanager", "collectionicons");
                for (int i = 0; i < icons.Count; i++) if ((int)F(icons[i], "FishIndex") == caught) return i;
                return -1;
            });
            // The 37 taken off here is added back by InDetailView, so the tap keeps the icon's
            // laid-out X and only Y is shifted into the view.
            game.Tap(InDetailView(detail, V(detail, "seticonmanager", "collectionicons", icon.ToString(), "Location") - new Vector2(37f, 0f)));
            // Two frames let the tap be handled before the page is read.
            game.Frames(2);

            // The tap must open the fish's own page, on the product entry of the fish that was
            // caught.
            Assert.True(game.OnGameThread(() => (bool)F(Page(), "ShowingFishDetailView")));
            Assert.Equal(caught, game.OnGameThread(() => (int)F(Page(), "FISHSummaryProductPageManager", "ProductArrayIndex")));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void CompletedSetTradesForABookOnTheGiveItemScreen()
        {
            // int.MaxValue lands every fish of the set, so the trade is ready.
            ReachMenuHolding(int.MaxValue);
            // The completion count before trading, to check it rises by exactly one.
            int traded = game.OnGameThread(() => ThePlayer().trades.HowManyTimesHasTheSetBeenCompletes(set));
            object detail = OpenWantedSet();

            Assert.True(game.OnGameThread(() => (bool)F(detail, "tradesummary", "TradeIsReady")));
            // The exchange button is laid out inside the detail view, so its location goes through
            // InDetailView like the icons.
            game.Tap(InDetailView(detail, V(detail, "tradesummary", "exchangeButton", "vLocation")));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.GiveItem, 300);

            // Trading must lead to the give-item screen revealing a book.
            Assert.Equal(ObjectType_Reveal.Book, game.OnGameThread(() => F(Screen("giveitemmanager"), "bookreveal", "RevealType")));
            Assert.Equal(traded + 1, game.OnGameThread(() => ThePlayer().trades.HowManyTimesHasTheSetBeenCompletes(set)));
            // After the trade the player no longer holds the whole set.
            Assert.False(game.OnGameThread(() => ThePlayer().collection.IsHoldingAllFishFromThisSet(set, ThePlayer())));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void IncompleteSetRefusesTheTrade()
        {
            ReachMenuHolding(1);
            object detail = OpenWantedSet();
            // With only one fish landed the trade is not ready, and the same tap below must do
            // nothing.
            Assert.False(game.OnGameThread(() => (bool)F(detail, "tradesummary", "TradeIsReady")));

            game.Tap(InDetailView(detail, V(detail, "tradesummary", "exchangeButton", "vLocation")));
            // Thirty frames give a refused tap time to change state if it were going to.
            game.Frames(30);

            Assert.Equal(GAMESTATE.Journal, game.OnGameThread(() => Game1.gamestate));
            // The count from GetNumberofSfts must stay 0, so nothing was handed over.
            Assert.Equal(0, game.OnGameThread(() => ThePlayer().stats.GetNumberofSfts()));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void BookOpensLevelUpWherePointsAreSpentOnAChosenSkill()
        {
            game.ReachMenu();
            int before = game.OnGameThread(() =>
            {
                Player player = ThePlayer();
                // A book reveal is set up as the item to give, and Menu is recorded as the
                // previous state; the test later waits for Menu to come back.
                player.stats.SetGft(new Gft(ObjectType_Reveal.Book, 0, 0));
                Game1.Previousgamestate = GAMESTATE.Menu;
                // The selected hero's Accuracy before spending points, compared at the end.
                return player.herocontainer.GetStats(false, player.herocontainer.GetSelectedHero(), HeroSkillType.Accuracy);
            });
            game.GoTo(GAMESTATE.GiveItemSetUp, GAMESTATE.GiveItem);
            // Taps only count once the screen fade is fully gone.
            game.WaitFor(() => Game1.screenfade.fAlpha == 0f);
            game.Tap(V(Screen("giveitemmanager"), "bookreveal", "usenowbutton", "ButtonLocation"));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.Levelup, 300);

            object screen = Screen("levelupmanager");
            // The level-up screen has slid in when its device handler's X offset is 0.
            game.WaitFor(() => ((Vector2)F(screen, "devicehandler", "Offset")).X == 0f);
            object bar = game.OnGameThread(() => F(screen, "levelupcontents", "barContainer", "levelbars", "0"));
            // The plus button's screen position is the sum of every nested offset: button, bar,
            // bar position, banner space and the screen's drag.
            Vector2 plus = V(bar, "AddButton", "Plus", "vLocation") + V(bar, "vLocation") + V(bar, "Position") + V(screen, "levelupcontents", "BannerSpace") + V(screen, "DragOffset");
            Assert.InRange(plus.X, 0f, SEngine.Sengine.ReferenceScreenRes.X); // on the screen, where a finger reaches it
            game.Tap(plus);
            // Two taps on the plus button, so Accuracy is expected to rise by 2.
            game.Tap(plus);
            object points = game.OnGameThread(() => F(screen, "pointstospend"));
            // The done button can be tapped once its lerper reaches 0.
            game.WaitFor(() => ((LerpHandler_Float)F(points, "donebutton", "lerper")).Value == 0f);
            game.Tap(V(points, "donebutton", "Location") + new Vector2(0f, V(points, "BasePosition").Y) + V(screen, "DragOffset"));
            game.WaitFor(() => (bool)F(screen, "PopUpActive"), 30);
            // Confirming the popup spends the points and leaves the level-up screen.
            game.Tap(V(screen, "informativepopup", "confirmcancelbuttons", "OKButton", "vLocation"));
            game.Frames(100);
            // The level-up hands back to the menu recorded before the book was given.
            game.WaitFor(() => Game1.gamestate == GAMESTATE.Menu, 600);

            Assert.Equal(before + 2, game.OnGameThread(() => ThePlayer().herocontainer.GetStats(false, ThePlayer().herocontainer.GetSelectedHero(), HeroSkillType.Accuracy)));
        }

        [Fact]
        public void SecretCatchShowsItsPictureAndATapReturnsToFishing()
        {
            game.ReachMenu();
            game.GoTo(GAMESTATE.FishingGameSetUp, GAMESTATE.FishingGame);
            // Forces the picture secret as the next secret and blocks casting, as a secret catch
            // would; the assertion below expects the block cleared.
            game.OnGameThread(() => { SecretManager.thissectret = SecretType.PictureOfAldeZo; GameFlags.BlockCastingFromUpdatingOrRendering = true; });
            game.GoTo(GAMESTATE.SecretSetUp, GAMESTATE.Secret);
            // Waits until the image's imer field passes 1 before tapping; the tap can take up to
            // 600 frames to be allowed.
            game.WaitFor(() => (float)F(Screen("secretmanager"), "xmasimage", "imer") > 1f, 600);
            // A tap at (512, 384) dismisses the picture.
            game.Tap(new Vector2(512, 384));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.FishingGame, 300);

            Assert.False(game.OnGameThread(() => GameFlags.BlockCastingFromUpdatingOrRendering));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void RateOurGameSurveyAnsweredOnBothPagesReturnsToFishing()
        {
            game.ReachMenu();
            game.GoTo(GAMESTATE.FishingGameSetUp, GAMESTATE.FishingGame);
            // A player who has not rated the game yet, then as catching the survey fish does.
            game.OnGameThread(() =>
            {
                ((bool[])F(ThePlayer().stats, "TutorialsShownArray"))[(int)TutorialType.HasRatedGame] = false;
                // Forces the survey as the next secret, with casting blocked as for the picture
                // secret.
                SecretManager.thissectret = SecretType.RateOurGameSurvey;
                GameFlags.BlockCastingFromUpdatingOrRendering = true;
            });
            game.GoTo(GAMESTATE.SecretSetUp, GAMESTATE.Secret);
            // The survey manager is read once; its heading and button locations are read again on
            // each pass.
            object survey = game.OnGameThread(() => F(Screen("secretmanager"), "surveymanager"));
            // The buttons show and answer once the heading is opaque: Yes (review) on page 1, then No (not now) on page 2.
            foreach (string button in new[] { "YesbuttonLocation", "NobuttonLocation" })
            {
                // Each page's buttons answer only once the heading is fully opaque, so the wait
                // comes before every tap.
                game.WaitFor(() => ((SEngine.GameObject)F(survey, "heading")).fAlpha == 1f);
                game.Tap(V(survey, "ratebutton", button));
            }
            game.WaitFor(() => Game1.gamestate == GAMESTATE.FishingGame, 300);

            // Answering both pages marks the game as rated.
            Assert.True(game.OnGameThread(() => ThePlayer().stats.HasThisTutorialBeenCompleted(TutorialType.HasRatedGame)));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        /// <summary>Opens the map from the island's Pixona icon and taps the island's flag on it; returns the map.</summary>
        object OpenMapAndSelect(IslandName island)
        {
            // The HUD's Pixona shortcut opens hero selection, which shows the map.
            game.Tap(game.OnGameThread(() => ShortCutButtonManager.PixonaLocation));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.HeroSelection, 300);
            object hero = Screen("heroselectionmanager");
            // Hero selection has slid in when its X offset is 0.
            game.WaitFor(() => ((Vector2)F(hero, "Offset")).X == 0f);
            object map = game.OnGameThread(() => F(hero, "mapscreenmanager", "maplayout"));
            // Map pieces are indexed by the island's enum value.
            object piece = game.OnGameThread(() => F(map, "mappieces", ((int)island).ToString()));
            // The flag's screen position is its location plus its offset to centre plus the
            // piece's place on the map.
            game.Tap(V(piece, "miniislandflag", "vLocation") + V(piece, "miniislandflag", "OffsetToCentre") + V(piece, "ThisMapLocation"));
            // Tapping the flag selects the island within 30 frames.
            game.WaitFor(() => (IslandName)F(map, "SelectedIsland") == island, 30);
            return map;
        }

        /// <summary>A key of the keyboard held for a few frames, then let go (Enter is read as the pad's A, confirm).</summary>
        void PressKey(Microsoft.Xna.Framework.Input.Keys key)
        {
            // Items added to MonoGame's private static key list are read by Keyboard.GetState as
            // held keys.
            var keys = (System.Collections.Generic.List<Microsoft.Xna.Framework.Input.Keys>)typeof(Microsoft.Xna.Framework.Input.Keyboard)
                .GetField("_keys", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // The list is changed on the game thread so it is never edited while a frame reads it.
            game.OnGameThread(() => keys.Add(key));
            // Three frames held, then three released, so the game sees both the press and the
            // release.
            game.Frames(3);
            game.OnGameThread(() => keys.Remove(key));
            game.Frames(3);
        }

        // A pad plugged in through SDL, the library MonoGame reads pads from (its own copy, beside the tests).
        const string Sdl = "runtimes/linux-x64/native/libSDL2-2.0.so.0";
        /// <summary>
        /// The SDL virtual-joystick calls below are used only by PressPadB.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(Sdl)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [System.Runtime.InteropServices.DllImport(Sdl)] static extern int SDL_JoystickDetachVirtual(int deviceIndex);
        [System.Runtime.InteropServices.DllImport(Sdl)] static extern System.IntPtr SDL_JoystickOpen(int deviceIndex);
        [System.Runtime.InteropServices.DllImport(Sdl)] static extern void SDL_JoystickClose(System.IntPtr joystick);
        [System.Runtime.InteropServices.DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(System.IntPtr joystick, int button, byte value);

        /// <summary>A pad plugged in, its B button (SDL's game controller button 1) pressed for a few frames and let go, and the pad unplugged.</summary>
        void PressPadB()
        {
            // A virtual joystick with 6 axes, 15 buttons and no hats; the call returns its device
            // index, used to open and later detach it.
            int device = game.OnGameThread(() => SDL_JoystickAttachVirtual(1, 6, 15, 0));
            try
            {
                System.IntPtr pad = game.OnGameThread(() => SDL_JoystickOpen(device));
                // Waits up to 60 frames for MonoGame to report player one's pad as connected
                // before pressing.
                game.WaitFor(() => Microsoft.Xna.Framework.Input.GamePad.GetState(PlayerIndex.One).IsConnected, 60);
                // Button 1 down for three frames, then up for three, so a full press and release
                // is seen.
                game.OnGameThread(() => SDL_JoystickSetVirtualButton(pad, 1, 1));
                game.Frames(3);
                game.OnGameThread(() => SDL_JoystickSetVirtualButton(pad, 1, 0));
                game.Frames(3);
                game.OnGameThread(() => SDL_JoystickClose(pad));
            }
            finally
            {
                // Unplugged again: the game holds on its controller-lost message until its button is tapped.
                game.OnGameThread(() => SDL_JoystickDetachVirtual(device));
                // In the finally block so the pad is detached even if a step above fails; the
                // controller-lost message is then dismissed so later taps reach the screen.
                game.WaitFor(() => TRC_Helper.TRC_Main.CurrentMessage != null, 60);
                game.Tap(game.OnGameThread(() => TRC_Helper.TRC_Main.CurrentMessage.ButtonRect.Center.ToVector2()));
                game.WaitFor(() => TRC_Helper.TRC_Main.CurrentMessage == null, 60);
            }
        }

        /// <summary>
        /// Calls the post's parameterless GetIsOpenOrOpening by reflection.
        /// </summary>
        static bool PostOpen(object post) { return (bool)post.GetType().GetMethod("GetIsOpenOrOpening").Invoke(post, null); }

        [Fact]
        public void CancelClosesAnOpenWallPostAndKeepsTheHeroScreen()
        {
            // Unlocks the journal and hero select without landing any fish.
            ReachMenuHolding(0);
            // The player's current island, whose map flag is tapped.
            IslandName island = game.OnGameThread(() => GameFlags.GetIslandName());
            object map = OpenMapAndSelect(island);
            object breakout = game.OnGameThread(() => F(map, "selectedislandBreakOut"));
            // The selected island's panel has finished sliding when its lerper equals its target,
            // so button positions read next are final.
            game.WaitFor(() => ((LerpHandler_Float)F(breakout, "lerper")).Value == ((LerpHandler_Float)F(breakout, "lerper")).TargetValue);
            // The island's read-mail button opens its hero's wall posts, the first post selected for the pad.
            Vector2 mail = game.OnGameThread(() => (Vector2)F(breakout, "locbutton", "buttons", "1", "vLocation")
                + new Vector2(0f, ((LerpHandler_Float)F(breakout, "lerper")).Value * (float)F(breakout, "TopGap") + (float)F(breakout, "BFrameTop")));
            // Button 1 of the panel is the read-mail button.
            game.Tap(mail);
            object hero = Screen("heroselectionmanager");
            // Leaving the map view shows the wall posts; five more frames let them lay out.
            game.WaitFor(() => !(bool)F(hero, "ViewingMapScreen"), 30);
            game.Frames(5);
            object posts = game.OnGameThread(() => F(hero, "gfxcontainer", "wallpostsmanager"));
            // The selected post is the item of posts at the currentselectedentry index, which is
            // rendered to text to follow the path.
            object post = game.OnGameThread(() => F(posts, "posts", F(posts, "currentselectedentry").ToString()));
            Assert.True(game.OnGameThread(() => (bool)F(post, "ControllerSelected")));

            // Enter, which the game reads as confirm, opens the selected post.
            PressKey(Microsoft.Xna.Framework.Input.Keys.Enter);
            Assert.True(game.OnGameThread(() => PostOpen(post)));

            // Cancel with no direction held closes the post instead of leaving the screen.
            PressPadB();
            // Thirty frames let any exit begin, so the checks below would catch it.
            game.Frames(30);

            Assert.False(game.OnGameThread(() => PostOpen(post)));
            // Hero selection must not start exiting, and the game must stay on it.
            Assert.False(game.OnGameThread(() => (bool)F(hero, "Exiting")));
            Assert.Equal(GAMESTATE.HeroSelection, game.OnGameThread(() => Game1.gamestate));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void MapVisitToAnotherIslandSwapsToItsHero()
        {
            ReachMenuHolding(0);
            // Unlocks the Coral Island hero so a visit there is allowed.
            game.OnGameThread(() => ThePlayer().herocontainer.Unl_HGP(Hero_Or_FriendName.CoralPerson));
            object map = OpenMapAndSelect(IslandName.CoralIsland);
            object breakout = game.OnGameThread(() => F(map, "selectedislandBreakOut"));
            game.WaitFor(() => ((LerpHandler_Float)F(breakout, "lerper")).Value == ((LerpHandler_Float)F(breakout, "lerper")).TargetValue);
            // Button 0 of the panel is the visit button. Its Y adds lerper value times TopGap plus
            // BFrameTop; for example 1 × 40 + 100 adds 140.
            Vector2 visit = game.OnGameThread(() => (Vector2)F(breakout, "locbutton", "buttons", "0", "vLocation")
                + new Vector2(0f, ((LerpHandler_Float)F(breakout, "lerper")).Value * (float)F(breakout, "TopGap") + (float)F(breakout, "BFrameTop")));
            game.Tap(visit);
            // A visit may pass through the logo screen or come straight to the menu; either ends
            // the wait.
            game.WaitFor(() => Game1.gamestate == GAMESTATE.LogoScreen || Game1.gamestate == GAMESTATE.Menu, 600);

            Assert.Equal(Hero_Or_FriendName.CoralPerson, game.OnGameThread(() => ThePlayer().herocontainer.GetSelectedHero()));
            Assert.Equal(IslandName.CoralIsland, game.OnGameThread(() => GameFlags.GetIslandName()));
            // Switches back to AlexSelkirk and goes through CharacterSwap to the menu, so later
            // tests start with that hero.
            game.OnGameThread(() => ThePlayer().herocontainer.SetCurentlySelectedHero(Hero_Or_FriendName.AlexSelkirk));
            game.GoTo(GAMESTATE.CharacterSwap, GAMESTATE.Menu);
        }

        [Fact]
        public void MapVisitKeyOnTreasureIslandBeforeItsJunkMailKeepsTheMapOpen()
        {
            ReachMenuHolding(0);
            // The live array of the player's stats, so writing into it changes the player
            // directly.
            bool[] shown = game.OnGameThread(() => (bool[])F(ThePlayer().stats, "TutorialsShownArray"));
            // Saved to restore in the finally block, since the shared game carries the change to
            // other tests.
            bool hadJunkMail = game.OnGameThread(() => shown[(int)TutorialType.GotFirstJunkMail]);
            try
            {
                // Before the first junk mail, Treasure Island's panel has no buttons.
                game.OnGameThread(() => shown[(int)TutorialType.GotFirstJunkMail] = false);
                OpenMapAndSelect(IslandName.TreasureIsland);

                // The keyboard's W, which the game reads as the pad's Y: the panel's first-button shortcut.
                var keys = (System.Collections.Generic.List<Microsoft.Xna.Framework.Input.Keys>)typeof(Microsoft.Xna.Framework.Input.Keyboard)
                    .GetField("_keys", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                // W is held for three frames, then released for three, like PressKey.
                game.OnGameThread(() => keys.Add(Microsoft.Xna.Framework.Input.Keys.W));
                game.Frames(3);
                game.OnGameThread(() => keys.Remove(Microsoft.Xna.Framework.Input.Keys.W));
                game.Frames(3);

                // The shortcut on a panel with no buttons must leave the map open on hero
                // selection.
                Assert.Equal(GAMESTATE.HeroSelection, game.OnGameThread(() => Game1.gamestate));
            }
            finally
            {
                // Restores the junk-mail flag and returns to the menu even if an assertion failed.
                game.OnGameThread(() => shown[(int)TutorialType.GotFirstJunkMail] = hadJunkMail);
                game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            }
        }
    }
}
