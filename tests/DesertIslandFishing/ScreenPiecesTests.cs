/*
 * Tests single screens and systems without the running game: each test builds a new player from
 * the game's content and string tables, constructs the manager under test directly, and drives it
 * through its update methods and the player's touch arrays. Static state such as Game1.gamestate
 * and GameFlags is set by hand before a manager is built, and anything that could reach the
 * running-game tests is put back. These tests share those statics, so their collection does not
 * run in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using DesertIslandFishing;
using DesertIslandFishing.Audio;
using DesertIslandFishing.FishMap;
using DesertIslandFishing.GeneralUI.GameHUD.CurrentBaitHook;
using DesertIslandFishing.GiveItem;
using DesertIslandFishing.HeroSelection.revisedHeroSelect;
using DesertIslandFishing.Journal.SelfHelpBookEarned;
using DesertIslandFishing.MapScreen.Map;
using DesertIslandFishing.MiniGame_Mouse;
using DesertIslandFishing.PalmPilot.MicroGames;
using DesertIslandFishing.PalmPilot.MusicPlayer;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.RewardReveal;
using DesertIslandFishing.WorldRenderer.Island;
using Xunit;

namespace Tests.DesertIslandFishing
{
    /// <summary>
    /// Turns off parallel runs for this collection, because all of its tests write the same static
    /// game state.
    /// </summary>
    [CollectionDefinition("Game statics", DisableParallelization = true)]
    public class GameStaticsCollection { }

    /// <summary>
    /// A new player as the splash screen makes one, on the game's Data.csv, Rods.csv and string
    /// table; saves go to a temporary folder.
    /// </summary>
    [Collection("Game statics")]
    public class ScreenPiecesTests
    {
        /// <summary>
        /// Loaded on the first call and shared by every player made afterwards, so the one-time
        /// engine set-up below runs once per test run.
        /// </summary>
        static FishData fishdata;

        static Player NewPlayer()
        {
            // Other parts' tests point these shared folders elsewhere.
            SEngine.Localization.Localization.ContentRoot = "Content";
            SEngine.FileInOut.CSVFileReader.ContentFolder = "Content";
            // Localization is set up on every call, while the block below runs only while fishdata
            // is still null.
            SEngine.Localization.Localization.SetupLocalization((int)StringID.Count, 10, SEngine.Localization.SystemLanguage.LanguageToString, "Localization");
            if (fishdata == null)
            {
                // Each test run gets its own new temporary storage folder, so saves from different
                // runs do not share files.
                SEngine.Reader.StorageFolder = Path.Combine(Path.GetTempPath(), "dif-tests-" + Guid.NewGuid());
                AssetContainer.springFont = new SEngine.SpringFont();
                global::BrasaVel.SocialManagerMain.OnCreate_Android(new Android.App.Activity());
                Game1.timemanager = new SEngine.Time.DateTimeManager();
                Game1.ClsCLR = new global::DesertIslandFishing.Utils.CLSColour();
                fishdata = new FishData();
                global::DesertIslandFishing.Rods.RodData.LoadRod();
            }
            Player player = new Player(0, new global::TaldeVan.TaldeVanManager());
            player.fishdata = fishdata;
            // Starts the player as a new game instead of loading a save.
            player.InitialzePlayerOnNotLoading(fishdata);
            return player;
        }

        [Fact]
        public void ClickGame_AlternateClicksScore_WrongClickEndsTheRoundWithResults()
        {
            Player player = NewPlayer();
            ClickGameController game = new ClickGameController(player);
            ResultsScreen results = null;
            RewardTGT rewards = new RewardTGT();
            long before = player.stats.GetTotalScoreForClickGame(true);

            // Clicks have to alternate sides: false, true, false are accepted, and a repeated
            // false returns false, ends the round and fills results.
            Assert.True(game.Click(false, player, ref results, rewards));
            Assert.True(game.Click(true, player, ref results, rewards));
            Assert.True(game.Click(false, player, ref results, rewards));
            Assert.False(game.Click(false, player, ref results, rewards));

            Assert.Equal(MouseGameState.IsGameOver, game.gamestate);
            Assert.NotNull(results);
            // After game over, the next update returns true, and the stored total is expected to
            // rise by 2 over the three accepted clicks.
            Assert.True(game.UpdateClickGameController(0.1f));
            Assert.Equal(before + 2, player.stats.GetTotalScoreForClickGame(true));
        }

        [Fact]
        public void ClickGame_RoundEndsWhenTheTimeRunsOut()
        {
            Player player = NewPlayer();
            ClickGameController game = new ClickGameController(player);
            ResultsScreen results = null;
            // One click starts the round; an update of RoundTime - 1 keeps it running, and a
            // further 2 goes past RoundTime and ends it.
            game.Click(true, player, ref results, new RewardTGT());

            Assert.False(game.UpdateClickGameController(ClickGameController.RoundTime - 1f));
            Assert.True(game.UpdateClickGameController(2f));
            Assert.Equal(MouseGameState.IsGameOver, game.gamestate);
        }

        [Fact]
        public void GiveItem_RevealsThePendingGift_ElseReturnsToTheOpener()
        {
            Player player = NewPlayer();
            // Building GiveItemManager with a gift pending is expected to use it up, which leaves
            // the count at 0.
            player.stats.SetGft(new global::DesertIslandFishing.PlayerDir.Gft(ObjectType_Reveal.Book, 0, 0));
            new GiveItemManager(player);
            Assert.Equal(0, player.stats.GetNumberofSfts());

            // Opened from the journal with nothing pending: a tap once the reveal has faded in goes back there.
            Game1.Previousgamestate = GAMESTATE.Journal;
            Game1.SetNextGameState(GAMESTATE.GiveItem);
            Game1.screenfade = new SEngine.ScreenFade(Game1.WHitePixelRect);
            GiveItemManager reveal = new GiveItemManager(player);
            // Runs 100 updates of 0.1 before writing the tap at 512, 384, then checks that the
            // next state is the Journal it was opened from.
            for (int i = 0; i < 100; i++)
                reveal.UpdateGiveItemManager(0.1f, player);
            player.player.touchinput.MultiTouchTapArray[0] = new Vector2(512f, 384f);
            reveal.UpdateGiveItemManager(0.1f, player);
            Assert.Equal(GAMESTATE.Journal, Game1.GetNextGameState());
        }

        [Fact]
        public void FishMap_OpensItsScreen_AndTheTutorialClosesIt()
        {
            Player player = NewPlayer();
            // Opened from the island, as its HUD button does.
            GameFlags.IsInGame = false;
            Game1.SetNextGameState(GAMESTATE.FishMapSetUp);
            // Both the next and the current state are set to FishMapSetUp; constructing the
            // manager is expected to move gamestate on to FishMap.
            Game1.gamestate = GAMESTATE.FishMapSetUp;
            FishMapManager map = new FishMapManager(fishdata, player);
            Assert.Equal(GAMESTATE.FishMap, Game1.gamestate);

            // The map tutorial's last tap: the map slides off and the island comes back.
            GameFlags.ForceCLoseFishMap = true;
            // With ForceCLoseFishMap set, 100 updates of 0.1 are expected to queue MenuSetUp.
            for (int i = 0; i < 100; i++)
                map.UpdateFishMapManager(player, 0.1f, new global::TaldeVan.TaldeVanManager());
            Assert.Equal(GAMESTATE.MenuSetUp, Game1.GetNextGameState());
            // The forced switch is not left for the game the running-game tests start later.
            Game1.ForceCheckStateSwitch = false;
        }

        [Fact]
        public void MusicPlayer_ACaughtRecordAddsItsSong()
        {
            Player player = NewPlayer();
            Assert.DoesNotContain(SongTitle.PinkRecord_Inhaler, SongList.GetSongList(player));

            // Landing the record's collection entry adds its song to the list that SongList builds
            // from the player.
            player.collection.collectionentries[GameFlags.Music_PinkRecord_Inhaler].LandedFish(GameFlags.Music_PinkRecord_Inhaler);
            Assert.Contains(SongTitle.PinkRecord_Inhaler, SongList.GetSongList(player));
        }

        [Fact]
        public void MicroGames_ACaughtCartridgeAddsItsGame()
        {
            Player player = NewPlayer();
            // The icon list is rebuilt from the player each time, so the second check sees the
            // newly landed cartridge.
            Assert.DoesNotContain(new MicroGameIcons(player).gameicons, i => i.microgametype == MicroGameType.ClickGame);

            player.collection.collectionentries[GameFlags.Game_ClickSim].LandedFish(GameFlags.Game_ClickSim);
            Assert.Contains(new MicroGameIcons(player).gameicons, i => i.microgametype == MicroGameType.ClickGame);
        }

        [Fact]
        public void HookInv_ABaitOrHookIsPutAwayOnlyWhenItRunsOut()
        {
            Player player = NewPlayer();
            HookInv inv = player.inventory.hookinventory;
            // Two each of a bait and a hook a new player does not hold; a bait put away falls back to flakes.
            inv.GftT(11, 2, true, player);
            inv.SetSelectedBait(11);
            inv.GftT(2, 2, false, player);
            inv.SetSelectedHook(2);

            // The first cast uses one of each pair and both stay selected; the second uses the
            // last of each, so the bait falls back to fish flakes and the hook to 1.
            inv.CastComplete();
            Assert.Equal(11, inv.GetSelectedBait(InventorySlot.BaitZero));
            Assert.Equal(2, inv.GetSelectedHook());

            inv.CastComplete();
            Assert.Equal(GameFlags.DefaultBait_FishFlakes, inv.GetSelectedBait(InventorySlot.BaitZero));
            Assert.Equal(1, inv.GetSelectedHook());
        }

        [Fact]
        public void LockedHero_IsOfferedForPearls_OnTheMapAndInTheHeroRow()
        {
            Player player = NewPlayer();
            player.herocontainer.Unl_HGP(Hero_Or_FriendName.CoralPerson);
            bool active = false;
            // The popup for a hero that is not unlocked sets active and records that hero in
            // livestats.hr.
            new HBuyPopUp(Hero_Or_FriendName.Wizard, player, ref active);
            Assert.True(active);
            Assert.Equal(Hero_Or_FriendName.Wizard, player.livestats.hr);

            // A tap released on a locked portrait in the hero row.
            RevisedHeroSelectManager row = new RevisedHeroSelectManager(player, false);
            // Positions are laid out first, so the portrait Position written as the released tap
            // matches where the row puts it.
            row.SetPositionsOnRotate(0f, out float _);
            player.player.touchinput.ReleaseTapArray[0] = row.portraitmanager.miniportrait.Find(m => m.hero == Hero_Or_FriendName.Teata).Position;
            row.UpdateRevisedHeroSelectManager(0.1f, player, Vector2.Zero, null, out bool _, false, false);
            Assert.Equal(Hero_Or_FriendName.Teata, player.livestats.hr);
        }

        /// <summary>
        /// A linked account unlocks Eric, the hero the sign-in page then selects; the map makes that
        /// unlock when it opens with a linked Twitter account.
        /// </summary>
        [Fact]
        public void LinkedAccount_UnlocksEric_WhenTheMapOpens()
        {
            Player player = NewPlayer();
            player.herocontainer.Unl_HGP(Hero_Or_FriendName.CoralPerson);
            player.socialmanager.GetUser().AddSocialType(Spring.Comms.SocialType.Twitter, "", "1", "", true);
            // The island array is initialized before MapScreenManager is built, and building the
            // manager is expected to make the unlock for the linked Twitter account.
            IslandData.InitializeIslandArray();
            new global::DesertIslandFishing.MapScreen.MapScreenManager(player);
            Assert.True(player.herocontainer.IsThisHeroUnlocked(Hero_Or_FriendName.Eric, player));
        }
    }
}
