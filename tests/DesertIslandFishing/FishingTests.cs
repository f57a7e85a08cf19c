/*
 * Plays the running game as a player would, with taps, drags, held touches and a virtual SDL pad,
 * and reads its private state by reflection through F, running each read and write on the game
 * thread with OnGameThread. ReachMenuAsSeasonedPlayer puts a player past the tutorials on the
 * island menu; CastAndHook plays the cast, card, hook and reel games up to the result screen;
 * TapResultButton keeps or sells the catch. Tests that change tutorials, GameFlags statics or the
 * player restore them in a finally block, and tests end by going back to the menu, where the next
 * test expects to start.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.GeneralUI.ObjectiveSystem.ObjectiveIcon;
using DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar;
using DesertIslandFishing.FishingGameMode.PreResults;
using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing;
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookBehaviors_;
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using Xunit;

namespace Tests.DesertIslandFishing
{
    /// <summary>
    /// Shares one RunningGame with the other classes of the collection; xUnit runs a collection's
    /// tests one at a time, which the one shared game needs.
    /// </summary>
    [Collection("Running game")]
    public class FishingTests
    {
        readonly RunningGame game;
        public FishingTests(RunningGame game) { this.game = game; }

        /// <summary>
        /// Read each time, because a test may swap the player slot the game uses.
        /// </summary>
        Player P() { return game.Player; }

        /// <summary>
        /// Reads a public or non-public instance field; GetField returns null for a missing name,
        /// so a renamed field throws NullReferenceException here, and private fields declared on a
        /// base type are not found.
        /// </summary>
        static object F(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>The island with a player past the tutorials, before junk mail (so every catch is a fish).</summary>
        void ReachMenuAsSeasonedPlayer()
        {
            // Back to the island from whatever screen an earlier test left.
            if (game.OnGameThread(() => !Game1.gamestate.ToString().StartsWith("Splash") && !Game1.gamestate.ToString().StartsWith("Logo"))) game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            // Reached from a splash or logo screen or from the menu; any other screen is left
            // first through MenuSetUp.
            game.ReachMenu();
            game.OnGameThread(() =>
            {
                // Marks every tutorial below TutorialType.None complete but the junk-mail one,
                // which relies on None coming after every real tutorial in the enum.
                foreach (TutorialType t in Enum.GetValues(typeof(TutorialType))) if (t < TutorialType.None && t != TutorialType.GotFirstJunkMail) P().stats.SetTutorialComplete(t);
                // The junk-mail test plays it through.
                ((bool[])F(P().stats, "TutorialsShownArray"))[(int)TutorialType.GotFirstJunkMail] = false;
                // No tutorial is left showing when the menu is set up again below.
                TutorialManager.activeTutorial = TutorialType.None;
                TutorialManager.TutorialIsActive = false;
                // Runs GameFlags.SetFlagsOnLoadingPlayer on the changed player, as a load would.
                GameFlags.SetFlagsOnLoadingPlayer(P());
            });
            // The changes are made while on the menu, then the menu is set up again through
            // MenuSetUp, which reads them.
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            game.Frames(60);
        }

        /// <summary>
        /// The first entry of the fishing game manager's controller array, reached through three
        /// private fields.
        /// </summary>
        object Controller() { return ((object[])F(F(F(game.Game, "gamestatemanager"), "fishinggamemanager"), "gamecontrollermanager"))[0]; }

        /// <summary>Taps each hook of the hook game as its pulse peaks, as a player watching it does: a tap goes to the hook closest to its peak, and lands within a few frames of it.</summary>
        void HookTheFish()
        {
            // At most 1200 rounds while the game waits for a bite; the loop ends as soon as the
            // state moves on.
            for (int i = 0; i < 1200 && game.OnGameThread(() => P().livestats.getfishinggamestate()) == FishGameState.WaitingForBite; i++)
            {
                bool due = game.OnGameThread(() =>
                {
                    object hooks = F(F(Controller(), "hookgame"), "hooksV2");
                    // A hook counts only before it is tapped and while its closeness is under
                    // 0.05, which is taken here as near its peak.
                    return ((System.Collections.IEnumerable)F(hooks, "hooksForGame")).Cast<global::DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2.HookAndLine>()
                        .Select(hook => hook.hookmover.posCalculator).Where(pos => !pos.HasTapped).Any(pos => pos.GetCloseness() < 0.05f);
                });
                // One tap anywhere in the play area; which hook it lands on is left to the game.
                if (due) game.Tap(new Vector2(512, 300), 1);
            }
        }

        /// <summary>On the reel bar (drops that go there): holds while the marker is below the green zone and lets go above it, as a player watching the bar does.</summary>
        void ReelIn()
        {
            // One finger at a fixed point on the bar, held or released as the marker moves.
            Vector2 finger = new Vector2(384, 600);
            bool holding = false;
            for (int i = 0; i < 3000 && game.OnGameThread(() => P().livestats.getfishinggamestate()) == FishGameState.Catching; i++)
            {
                bool below = !game.OnGameThread(() => (bool)F(F(F(F(Controller(), "catchmanager"), "catchbarmanager"), "catchbarmarker"), "IsHigherThanZone"));
                // Below and not held: Pressed; below and held: Moved; above and held: Released;
                // above and not held goes to else, which runs a frame.
                if (below || holding) game.Touch(below ? (holding ? TouchLocationState.Moved : TouchLocationState.Pressed) : TouchLocationState.Released, finger);
                else game.Frames(1);
                // Remembers this round's touch, so the next round moves or releases the same
                // finger.
                holding = below;
            }
            // The loop can end with the finger still down, so it is released, leaving no held
            // touch behind for the next test.
            if (holding) game.Touch(TouchLocationState.Released, finger);
        }

        /// <summary>From the island: tap to fish, drag the cast up the bar, swipe the card right, hook the fish; waits for the result.</summary>
        void CastAndHook()
        {
            // The island's centre starts fishing from the menu.
            game.Tap(new Vector2(384, 512));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.FishingGame && P().livestats.getfishinggamestate() == FishGameState.WaitingToCasst);
            game.Frames(30);
            // A tutorial message over the cast (a new player's radar message) is tapped away first.
            game.TapWhile(() => GameFlags.BlockCastingFromUpdatingOrRendering, 12, 20);
            Vector2 start = game.OnGameThread(() => CastingBarPiecesManager.StartPoint);
            // Drags 500 up from the bar's start point, in 30 steps.
            game.Drag(start, start - new Vector2(0, 500), 30);
            // Either state follows the cast: a card to swipe, or straight to the bite.
            game.WaitFor(() => P().livestats.getfishinggamestate() == FishGameState.Tindrag || P().livestats.getfishinggamestate() == FishGameState.WaitingForBite);
            // Right takes the card's fish; a card that can only be passed goes left.
            for (int i = 0; i < 20; i++)
            {
                game.Frames(60);
                if (game.OnGameThread(() => P().livestats.getfishinggamestate()) != FishGameState.Tindrag) break;
                // Even rounds swipe right, odd rounds left, so a card that refuses the right swipe
                // is passed left on the next round; at most 20 rounds, 60 frames apart.
                game.Drag(new Vector2(384, 400), new Vector2(i % 2 == 0 ? 750 : 20, 400));
            }
            game.WaitFor(() => P().livestats.getfishinggamestate() == FishGameState.WaitingForBite);
            HookTheFish();
            ReelIn();
            game.WaitFor(() => P().livestats.getfishinggamestate() == FishGameState.CatchResult);
            // The message is built before Assert runs, so every catch reads the drop, accuracy,
            // escape flag and depth, which are shown only if the fish got away.
            Assert.False(game.OnGameThread(() => (bool)F(F(Controller(), "catchresults"), "IsGameOver")), game.OnGameThread(() => "the fish got away: " + P().livestats.FishDropFroLastCast.specialdrop
                + " hook " + F(F(F(Controller(), "hookgame"), "hooksV2"), "Currentacuracy") + " escaped " + P().livestats.FishGotAwayOnHookGame + " depth " + P().livestats.CurrentDepth));
            game.Frames(60);
            // Waits for the pre-results to close, so the result screen's buttons can be tapped.
            game.WaitFor(() => !PreRsultsManager.IsACtive);
        }

        /// <summary>Taps the result screen's button on the keep (right) or sell (left) side, again while the screen doesn't leave.</summary>
        void TapResultButton(string side, int tries = 12)
        {
            // The results object is read once and its fields are read again each round.
            object results = game.OnGameThread(() => F(Controller(), "catchresults"));
            // Stops when the screen starts exiting, the catch state changes, or the game leaves
            // fishing, so a tap that worked isn't repeated.
            for (int i = 0; i < tries && game.OnGameThread(() => !(bool)F(results, "Exiting") && P().livestats.getfishinggamestate() == FishGameState.CatchResult && Game1.gamestate == GAMESTATE.FishingGame); i++)
            {
                // The button's vLocation is added to the results' CentrePoint, so it is used as an
                // offset from the centre.
                game.Tap(game.OnGameThread(() => (Vector2)F(results, "CentrePoint") + ((AmazBuyButton)F(F(results, "catchbuttons"), side)).vLocation));
                game.Frames(30);
            }
        }

        [Fact]
        public void Fishing_CastHookAndKeep_LandsTheFishInTheCollection()
        {
            ReachMenuAsSeasonedPlayer();
            int before = game.OnGameThread(() => P().stats.GetFishCaught());
            // A count held per collection entry, looked up below by the caught fish's index, which
            // assumes entries are in fish-index order.
            int[] held = game.OnGameThread(() => P().collection.collectionentries.Select(entry => entry.GetCurrentTotalHeld(false)).ToArray());

            CastAndHook();
            int fish = game.OnGameThread(() => P().livestats.FishDropFroLastCast.fish.THisFishIndex);
            TapResultButton("RightButton");

            game.WaitFor(() => P().livestats.getfishinggamestate() == FishGameState.WaitingToCasst);
            // Keeping adds exactly one of the caught fish and one to the total caught.
            Assert.Equal(held[fish] + 1, game.OnGameThread(() => P().collection.HowManyOfTheseFIshAreHeld(fish, false)));
            Assert.Equal(before + 1, game.OnGameThread(() => P().stats.GetFishCaught()));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void Fishing_SellAtTheResult_GivesTheFishsPriceInGold()
        {
            ReachMenuAsSeasonedPlayer();
            CastAndHook();
            int fish = 0, held = 0, price = 0, gold = 0;
            game.OnGameThread(() =>
            {
                Player p = P();
                fish = p.livestats.FishDropFroLastCast.fish.THisFishIndex;
                held = p.collection.HowManyOfTheseFIshAreHeld(fish, false);
                // The price is read before selling, with the bait that was on the hook, as selling
                // uses the catch's own data.
                price = p.fishdata.GetSellCost(fish, p.livestats.hookbaitdata, p, false);
                gold = p.inventory.GetCoins(false);
            });

            TapResultButton("LeftButton");

            game.WaitFor(() => P().livestats.getfishinggamestate() == FishGameState.WaitingToCasst);
            Assert.True(price > 0);
            // For example, 120 gold and a price of 35 must give 155 after selling, and one fewer
            // of that fish.
            Assert.Equal(gold + price, game.OnGameThread(() => P().inventory.GetCoins(false)));
            Assert.Equal(held - 1, game.OnGameThread(() => P().collection.HowManyOfTheseFIshAreHeld(fish, false)));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void Fishing_CastAfterAKeptCatch_PlaysTheWholeCastAnimation()
        {
            ReachMenuAsSeasonedPlayer();
            CastAndHook();
            TapResultButton("RightButton");
            game.WaitFor(() => P().livestats.getfishinggamestate() == FishGameState.WaitingToCasst);
            game.Frames(30);
            // The hero's rod is read by reflection once; its fields are read again in the waits
            // below.
            object rod = game.OnGameThread(() => F(F(global::DesertIslandFishing.WorldRenderer.WorldRenderManager.peoplemanager.heromanager[0], "heroguy"), "rod"));

            Vector2 start = game.OnGameThread(() => CastingBarPiecesManager.StartPoint);
            game.Drag(start, start - new Vector2(0, 500), 30);
            // Waits for the rod to be in its Cast state and no longer animating, that is, for the
            // cast animation to end.
            game.WaitFor(() => F(rod, "currentanimationstate").ToString() == "Cast" && !(bool)F(rod, "IsAnimating"));

            // The cast sheet's 30 frames play to the last one, as on the first cast.
            Assert.Equal(29, game.OnGameThread(() => (int)F(rod, "CurrentFrame")));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void BaitAdvert_OutOfBait_TheTVAtTheResultGivesFiftyFishFlakes()
        {
            ReachMenuAsSeasonedPlayer();
            game.OnGameThread(() =>
            {
                // A player whose bait has run out: nothing held, nothing selected.
                var bait = P().inventory.hookinventory;
                // Gives minus the number held, which leaves zero flakes.
                bait.GiveBait(GameFlags.DefaultBait_FishFlakes, -bait.GetNumberHeld(true, GameFlags.DefaultBait_FishFlakes));
                bait.SelectedBait = -1;
            });
            CastAndHook();
            // With no bait the cast gives the advert drop instead of a fish.
            Assert.True(game.OnGameThread(() => P().livestats.FishDropFroLastCast.DropIsAdvert));

            TapResultButton("RightButton");
            // Keeping an advert drop goes to the give-item screen, allowed up to 300 in the wait.
            game.WaitFor(() => Game1.gamestate == GAMESTATE.GiveItem, 300);
            // Waits for the fade to clear before tapping the use-now button.
            game.WaitFor(() => Game1.screenfade.fAlpha == 0f);
            object reveal = game.OnGameThread(() => F(F(F(game.Game, "gamestatemanager"), "giveitemmanager"), "bookreveal"));
            game.Tap(game.OnGameThread(() => (Vector2)F(F(reveal, "usenowbutton"), "ButtonLocation")));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.FishingGame && P().livestats.getfishinggamestate() == FishGameState.WaitingToCasst);

            // The advert gives exactly 50 flakes and selects them as bait, starting from the zero
            // set above.
            Assert.Equal(50, game.OnGameThread(() => P().inventory.hookinventory.GetNumberHeld(true, GameFlags.DefaultBait_FishFlakes)));
            Assert.Equal(GameFlags.DefaultBait_FishFlakes, game.OnGameThread(() => P().inventory.hookinventory.SelectedBait));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void JunkMail_FirstJunkMail_InterstitialTicketTreasureIslandAndBack()
        {
            ReachMenuAsSeasonedPlayer();
            try
            {
                // Forced only for this cast, so this catch shows an interstitial, and turned off
                // at once so the casts after it are not forced.
                game.OnGameThread(() => FlagSettings.ForceInterstitials = true);
                CastAndHook();
                game.OnGameThread(() => FlagSettings.ForceInterstitials = false);
                Assert.Equal(TutorialType.GotFirstJunkMail, game.OnGameThread(() => TutorialManager.activeTutorial));
                object jm = game.OnGameThread(() => F(F(F(game.Game, "gamestatemanager"), "tutorialmanager"), "junkmail"));
                // The two messages over the result.
                game.TapWhile(() => (int)F(jm, "Index") < 2, 10, 40, new Vector2(384, 900));
                game.Frames(200);
                TapResultButton("RightButton");
                game.WaitFor(() => Game1.gamestate == GAMESTATE.Interstitial, 300);
                game.Frames(300);
                game.TapWhile(() => Game1.gamestate == GAMESTATE.Interstitial, 20, 60);
                game.WaitFor(() => Game1.gamestate == GAMESTATE.FishingGame, 600);
                game.Frames(30);
                // After the interstitial the junk-mail index is at 4.
                Assert.Equal(4, game.OnGameThread(() => (int)F(jm, "Index")));
                Assert.True(game.OnGameThread(() => P().stats.GetJunkMail(true, out bool _)) >= 50);
                // The EquipMe message is typed; tap to finish it (taps on it do nothing else).
                game.Frames(200);
                game.Tap(new Vector2(600, 900));
                game.Frames(60);
                object ui = game.OnGameThread(() => F(GameStateManager.gamehudmanager, "junkmailUI"));
                game.WaitFor(() => ((SEngine.LerpHandler_Float)F(ui, "lerper")).Value == 0f && P().livestats.getfishinggamestate() == FishGameState.WaitingToCasst, 600);
                // Taps the junk-mail HUD icon, once its slide-in has ended and the player is back
                // to casting, to go to Treasure Island.
                game.Tap(game.OnGameThread(() => ((global::DesertIslandFishing.GeneralUI.GameHUD.IconButton)F(ui, "icon")).vLocation));
                game.WaitFor(() => GameFlags.GetIslandName() == IslandName.TreasureIsland, 600);
                game.WaitFor(() => Game1.gamestate == GAMESTATE.LogoScreen || Game1.gamestate == GAMESTATE.Menu, 600);
                game.Frames(400);
                // Taps through the logo screen that the island change can show.
                game.TapWhile(() => Game1.gamestate == GAMESTATE.LogoScreen, 100, 30);
                game.WaitFor(() => Game1.gamestate == GAMESTATE.Menu, 900);
                // Three kept catches on Treasure Island, after which it is left by tapping.
                for (int round = 0; round < 3; round++)
                {
                    CastAndHook();
                    TapResultButton("RightButton", 20);
                    game.WaitFor(() => P().livestats.getfishinggamestate() != FishGameState.CatchResult, 600);
                }
                game.Frames(120);
                game.TapWhile(() => GameFlags.GetIslandName() == IslandName.TreasureIsland, 10, 60);
                game.WaitFor(() => GameFlags.GetIslandName() != IslandName.TreasureIsland, 600);
                game.WaitFor(() => Game1.gamestate == GAMESTATE.Menu, 600);
                game.Frames(200);
                // Taps at (600, 900) until the tutorial is no longer active, then checks it is
                // marked complete.
                game.TapWhile(() => TutorialManager.activeTutorial == TutorialType.GotFirstJunkMail, 10, 60, new Vector2(600, 900));
                Assert.True(game.OnGameThread(() => P().stats.HasThisTutorialBeenCompleted(TutorialType.GotFirstJunkMail)));
            }
            finally
            {
                // Runs even when a step fails, so a forced interstitial or an active tutorial
                // can't carry over into the next test.
                game.OnGameThread(() => { FlagSettings.ForceInterstitials = false; TutorialManager.activeTutorial = TutorialType.None; TutorialManager.TutorialIsActive = false; });
                game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            }
        }

        [Fact]
        public void Fishing_NewPlayersFirstCast_HooksTheJournalThroughTheTutorial()
        {
            ReachMenuAsSeasonedPlayer();
            // A copy, since the array itself is cleared in place below.
            bool[] shown = game.OnGameThread(() => (bool[])((bool[])F(P().stats, "TutorialsShownArray")).Clone());
            FieldInfo[] flags = typeof(GameFlags).GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            // Every static field of GameFlags is saved, because the tutorials change more of them
            // than the journal flag.
            object[] flagValues = game.OnGameThread(() => Array.ConvertAll(flags, f => f.GetValue(null)));
            try
            {
                // A new player's tutorials and journal button (the rest of the flags are put back below).
                game.OnGameThread(() => { Array.Clear((bool[])F(P().stats, "TutorialsShownArray")); GameFlags.UI_JournalEnabled = false; });
                game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
                Assert.Equal(TutorialType.CastForTheFirstTime, game.OnGameThread(() => TutorialManager.activeTutorial));

                CastAndHook();
                // Taps through the hook tutorial while it is the active one.
                game.TapWhile(() => TutorialManager.activeTutorial == TutorialType.TapHookAtRightMoment, 20, 20);
                TapResultButton("RightButton");

                game.WaitFor(() => P().livestats.getfishinggamestate() == FishGameState.WaitingToCasst);
                // The journal catch completes its tutorial and turns the journal button on.
                Assert.True(game.OnGameThread(() => P().stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtJournal) && GameFlags.UI_JournalEnabled));
            }
            finally
            {
                game.OnGameThread(() =>
                {
                    shown.CopyTo((bool[])F(P().stats, "TutorialsShownArray"), 0);
                    // Constants and readonly fields are skipped, as they can't be written back.
                    for (int i = 0; i < flags.Length; i++) if (!flags[i].IsLiteral && !flags[i].IsInitOnly) flags[i].SetValue(null, flagValues[i]);
                    TutorialManager.activeTutorial = TutorialType.None;
                    TutorialManager.TutorialIsActive = false;
                });
                game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            }
        }

        [Fact]
        public void Fishing_NewPlayersPalmPilot_IsLandedOnTheReelBarByHoldingAndReleasing()
        {
            ReachMenuAsSeasonedPlayer();
            // The game's own players array; slot 0 is replaced below and put back in finally.
            Player[] players = game.OnGameThread(() => (Player[])F(game.Game, "players"));
            Player seasoned = players[0];
            FieldInfo[] flags = typeof(GameFlags).GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            object[] flagValues = game.OnGameThread(() => Array.ConvertAll(flags, f => f.GetValue(null)));
            try
            {
                // A new player as the splash makes one when there is no save, with the game's gates at their first-launch state.
                game.OnGameThread(() =>
                {
                    Player fresh = new Player(0, global::TaldeVan.TaldeVanManager.Instance);
                    // The new player takes the seasoned player's fish data.
                    fresh.fishdata = seasoned.fishdata;
                    fresh.InitialzePlayerOnNotLoading(fresh.fishdata);
                    fresh.collection.ScrubAllSubCategories(fresh);
                    // Puts the GameFlags statics back to a new game's values, so the first-launch
                    // drops can come.
                    GameFlags.ResetFlagsForCloudSave();
                    // As on a fresh start: a hook tutorial played earlier leaves its cue set.
                    Hook_LinearMovement.IsOptimalTime = false;
                    // The new player is put in the slot before the menu is set up again, so the
                    // menu starts with them.
                    players[0] = fresh;
                });
                game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);

                // The journal through the first-cast and hook tutorials, the radar, then the palm pilot on the reel bar.
                foreach (CatchCalculator.SpecialDrop drop in new[] { CatchCalculator.SpecialDrop.Journal, CatchCalculator.SpecialDrop.Radar, CatchCalculator.SpecialDrop.PalmPilot })
                {
                    CastAndHook();
                    Assert.Equal(drop, game.OnGameThread(() => P().livestats.FishDropFroLastCast.specialdrop));
                    game.TapWhile(() => TutorialManager.activeTutorial == TutorialType.TapHookAtRightMoment, 20, 20);
                    TapResultButton("RightButton");
                    game.WaitFor(() => P().livestats.getfishinggamestate() == FishGameState.WaitingToCasst);
                }

                // The palm pilot must both finish its tutorial and be in the collection as caught.
                Assert.True(game.OnGameThread(() => P().stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtPalmPilot) && P().collection.HasBeenCaughtAtLeastOnce(GameFlags.PDAIndex)));
            }
            finally
            {
                // Leaves the fishing game first, then restores the seasoned player and flags, then
                // sets the menu up again with them.
                game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
                game.OnGameThread(() =>
                {
                    players[0] = seasoned;
                    Hook_LinearMovement.IsOptimalTime = false;
                    for (int i = 0; i < flags.Length; i++) if (!flags[i].IsLiteral && !flags[i].IsInitOnly) flags[i].SetValue(null, flagValues[i]);
                    TutorialManager.activeTutorial = TutorialType.None;
                    TutorialManager.TutorialIsActive = false;
                });
                game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            }
        }

        /// <summary>
        /// SDL2 is called directly through the library's Linux name.
        /// </summary>
        [DllImport("libSDL2-2.0.so.0")] static extern int SDL_JoystickAttachVirtual(int type, int axes, int buttons, int hats);
        [DllImport("libSDL2-2.0.so.0")] static extern IntPtr SDL_JoystickOpen(int device);
        [DllImport("libSDL2-2.0.so.0")] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        /// <summary>
        /// Opened once and kept for the process, so later presses reuse the same virtual pad.
        /// </summary>
        static IntPtr pad;

        /// <summary>A game controller's button (SDL's virtual pad: 4 Back, as Android's back key reaches MonoGame; 6 Start).</summary>
        void PressPadButton(int button)
        {
            // Type 1 is SDL's game-controller type, with 6 axes, 15 buttons and no hats.
            if (pad == IntPtr.Zero) pad = game.OnGameThread(() => SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 0)));
            // A few frames pass so the game can see the pad before the press.
            game.Frames(10);
            // Held for 5 frames, then released for 5, so the game sees a press and a release.
            game.OnGameThread(() => SDL_JoystickSetVirtualButton(pad, button, 1));
            game.Frames(5);
            game.OnGameThread(() => SDL_JoystickSetVirtualButton(pad, button, 0));
            game.Frames(5);
        }

        [Fact]
        public void Pause_StartPausesTheFishingAndBackResumesIt()
        {
            ReachMenuAsSeasonedPlayer();
            game.Tap(new Vector2(384, 512));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.FishingGame && P().livestats.getfishinggamestate() == FishGameState.WaitingToCasst);
            object pause = game.OnGameThread(() => F(F(game.Game, "gamestatemanager"), "pausescreen"));

            // Start pauses at once, as the check right after shows.
            PressPadButton(6);
            Assert.True(game.OnGameThread(() => (bool)F(pause, "GamePaused")));
            game.Frames(60);
            PressPadButton(4);

            // Back resumes it, and the cast state is the one it had before the pause.
            game.WaitFor(() => !(bool)F(pause, "GamePaused"));
            Assert.Equal(FishGameState.WaitingToCasst, game.OnGameThread(() => P().livestats.getfishinggamestate()));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        /// <summary>The HUD buttons no other test taps: the aquarium, and the shop icon, which opens the palm pilot on its shop.</summary>
        [Theory]
        [InlineData(IconButtonType.Aquarium, "Aquarium", null)]
        [InlineData(IconButtonType.ShopIcon, "PalmPilot", "Shop")]
        public void Menu_EachHudButtonOpensItsScreen(IconButtonType button, string screen, string palmPilotPage)
        {
            ReachMenuAsSeasonedPlayer();
            // Found again on each call, so the wait and the tap always use the button's current
            // entry.
            Func<IconButton> icon = () => ((System.Collections.Generic.List<IconButton>)F(F(GameStateManager.gamehudmanager, "shortcutbuttons"), "iconbuttons")).Find(b => b.iconbttontype == button);
            game.WaitFor(() => icon().CanBeSelected());
            Vector2 point = game.OnGameThread(() => icon().vLocation);

            game.Tap(point);

            // Compares the game state's enum name with the screen name given for the row.
            game.WaitFor(() => Game1.gamestate.ToString() == screen);
            if (palmPilotPage != null)
                Assert.Equal(palmPilotPage, game.OnGameThread(() => F(F(F(F(game.Game, "gamestatemanager"), "palmPilotManager"), "palmstatemanager"), "state").ToString()));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void Menu_ObjectiveIconOpensTheRadarView()
        {
            ReachMenuAsSeasonedPlayer();
            // Opening the journal offers the trades, as a new player's first visit does.
            game.Tap(game.OnGameThread(() => ShortCutButtonManager.JournalLocation));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.Journal, 300);
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);

            // Waits until the objective icon's slide has ended before tapping it.
            game.WaitFor(() => ((SEngine.LerpHandler_Float)F(F(GameStateManager.gamehudmanager, "objectiveIcon"), "lerper")).Value == 0f);
            game.Tap(game.OnGameThread(() => ObjectiveIconManager.Location));

            game.WaitFor(() => Game1.gamestate == GAMESTATE.RadarView);
            game.Frames(60);
            // The target fish's hint carries its depths, filled into the text's placeholders.
            string hints = game.OnGameThread(() => string.Join("|", ((System.Collections.IList)F(F(F(F(game.Game, "gamestatemanager"), "RadarGuide"), "mainInfoPage"), "textentry"))
                .Cast<object>().Select(entry => (string)F(F(entry, "buydescription"), "MasterText"))));
            var target = game.OnGameThread(() => P().fishdata.fish[global::DesertIslandFishing.RadarGuide.Radar_BestFish.FishIndexForRadarTarget]);
            // For example, depths 10 and 40 must appear as "10 40".
            Assert.Contains(target.MinDepth + " " + target.MaxDepth, hints);
            // The target is a fish of an open trade's set (FishData files each fish under its SetID).
            Assert.Contains(target.SetID, game.OnGameThread(() => P().trades.CurrentTrades.Select(t => (int)t.FishCategory).ToList()));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }
    }
}
