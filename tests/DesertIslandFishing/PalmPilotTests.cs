/*
 * Drives the running game through its palm pilot apps with simulated taps, then reads private game
 * state by reflection to check each result. A test reaches the menu, unlocks the palm pilot and
 * opens an app through OpenApp, or through OpenOption, OpenedPage or SignedInFriends for deeper
 * pages. It then waits for slide animations to settle by polling lerper fields, and taps at points
 * built from private vLocation fields plus the device offset. Every read of game objects runs on
 * the game thread, either through OnGameThread or inside a WaitFor condition. Most tests end by
 * returning to the menu, because every test shares one game. The friends and gift tests also
 * create or inspect accounts in the server's State.
 */
using System.Reflection;
using DesertIslandFishing;
using DesertIslandFishing.PalmPilot;
using Microsoft.Xna.Framework;
using System.Linq;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.PalmPilot.IconsScreen;
using DesertIslandFishing.PalmPilot.MicroGames;
using DesertIslandFishing.PalmPilot.Options;
using Xunit;

namespace Tests.DesertIslandFishing
{
    /// <summary>
    /// Joining this collection gives every test the same RunningGame fixture, injected through the
    /// constructor, and runs the tests one after another rather than in parallel.
    /// </summary>
    [Collection("Running game")]
    public class PalmPilotTests
    {
        /// <summary>
        /// Screens, player progress and sign-ins all persist from one test to the next, so each
        /// test must establish the state it relies on.
        /// </summary>
        readonly RunningGame game;
        public PalmPilotTests(RunningGame game) { this.game = game; }

        /// <summary>
        /// Looks up the field on the object's runtime type. A private field declared in a base
        /// class is not found, so GetField returns null and the call throws NullReferenceException.
        /// </summary>
        static object F(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Walks the chain of fields afresh on each call, so it always reaches the current state
        /// manager rather than a stale one. Call it only on the game thread.
        /// </summary>
        object Palm()
        {
            return F(F(F(game.Game, "gamestatemanager"), "palmPilotManager"), "palmstatemanager");
        }

        /// <summary>
        /// Reads the private players array and returns its first entry; like every other read of
        /// game objects, it belongs on the game thread.
        /// </summary>
        Player P() { return ((Player[])F(game.Game, "players"))[0]; }

        /// <summary>
        /// Turns on the palm pilot flag and marks four collection entries as caught.
        /// </summary>
        void Unlock()
        {
            game.OnGameThread(() =>
            {
                Player p = P();
                GameFlags.UI_PalmPilotEnabled = true;
                // An entry that is already caught is skipped, so calling Unlock again across tests
                // lands nothing twice.
                foreach (int i in new[] { GameFlags.Game_ET, GameFlags.Game_ClickSim, GameFlags.Game_AquaLand, GameFlags.CDPlayerIndex })
                    if (!p.collection.collectionentries[i].HasBeenCaughtAtLeastOnce()) p.collection.collectionentries[i].LandedFish(i);
            });
        }

        /// <summary>Opens the palm pilot from the menu and taps the app's icon once the icons have settled.</summary>
        object OpenApp(IconButtonType app)
        {
            // If the palm pilot is already showing, the later GoTo's wait would pass at once,
            // before set-up had rebuilt the screen. Leaving to the menu first makes set-up run
            // again.
            if (game.OnGameThread(() => Game1.gamestate == GAMESTATE.PalmPilot)) game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            game.ReachMenu();
            Unlock();
            // Runs the palm pilot's set-up state and waits until the PalmPilot state is reached.
            game.GoTo(GAMESTATE.PalmPilotSetUp, GAMESTATE.PalmPilot);
            IconButton icon = null;
            // Finds the icon again each frame and waits until its lerper Value and the device
            // offset are both zero, meaning nothing is still moving. The limit here is 3000 frames
            // instead of WaitFor's default of 600.
            game.WaitFor(() =>
            {
                icon = ((IconArray)F(F(Palm(), "palmisons"), "iconArray")).iconbuttons.Find(b => b.iconbttontype == app);
                // If no icon matches, F throws inside the step, and OnGameThread rethrows that as
                // a failed step.
                return (float)F(F(icon, "lerper"), "Value") == 0f && DeviceOffset() == Vector2.Zero;
            }, 3000);
            // No device offset is added to this tap because the wait above required it to be zero.
            game.Tap(icon.vLocation);
            // Only MicroGames maps to a differently named palm state, "Games". The
            // ConnectToFriends branch yields the same text as ToString.
            game.WaitFor(() => F(Palm(), "state").ToString() == (app == IconButtonType.ConnectToFriends ? "ConnectToFriends" : app == IconButtonType.MicroGames ? "Games" : app.ToString()));
            // Maps the app to the field that holds its screen object. Any app not named in the
            // chain falls through to "optionsmanager", for example IconButtonType.Options.
            return game.OnGameThread(() => F(Palm(), app == IconButtonType.ConnectToFriends ? "connecttofriends"
                : app == IconButtonType.MicroGames ? "microgames" : app == IconButtonType.MusicPlayer ? "musicplayer" : "optionsmanager"));
        }

        /// <summary>
        /// Taps on objects inside the device add this offset to their vLocation. It is zero once
        /// the device has finished sliding in.
        /// </summary>
        Vector2 DeviceOffset() { return (Vector2)F(F(F(F(game.Game, "gamestatemanager"), "palmPilotManager"), "devicehandler"), "Offset"); }

        /// <summary>Centre of a table cell, in the units the table's own taps are read in.</summary>
        static Vector2 Cell(object table, int row, int column, Vector2 offset)
        {
            // Indexes the table's rows list by row, then that row's Cells by column. The cell's
            // vLocation is added to the offset the caller passes in.
            object rowc = ((System.Collections.IList)F(table, "rows"))[row];
            return offset + ((SEngine.GameObject)((System.Collections.IList)F(rowc, "Cells"))[column]).vLocation;
        }

        /// <summary>
        /// Taps the table's row 1, column 0 and expects songtitles[1] to start playing.
        /// </summary>
        [Fact]
        public void MusicPlayer_TappingASong_PlaysIt()
        {
            object music = OpenApp(IconButtonType.MusicPlayer);
            object songs = F(music, "songbuttons");
            // Gives the song list 30 frames to settle before any position is read.
            game.Frames(30);
            var first = game.OnGameThread(() => ((System.Collections.Generic.List<global::DesertIslandFishing.Audio.SongTitle>)F(songs, "songtitles"))[1]);
            // The table's taps are read relative to both the device offset and the list's
            // TopOffset, so both are added.
            Vector2 at = game.OnGameThread(() => Cell(F(songs, "Table"), 1, 0, DeviceOffset() + (Vector2)F(songs, "TopOffset")));
            // Checks that the song is not already playing, so the later assertion can only pass
            // because of the tap.
            Assert.NotEqual(first, game.OnGameThread(() => global::DesertIslandFishing.Audio.MusicManager.CurrentlyPlayingSong));
            game.Tap(at);
            Assert.Equal(first, game.OnGameThread(() => global::DesertIslandFishing.Audio.MusicManager.CurrentlyPlayingSong));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        /// <summary>
        /// Opens the games app and waits for the chosen cartridge icon to appear. The icons field
        /// is null until it is built, which the condition guards against. The wait ends once the
        /// icon's lerper CurrentValue reaches 1. The method then taps the icon, allows 120 frames
        /// for the game to start, and returns the microgames object.
        /// </summary>
        object StartMicroGame(MicroGameType picked)
        {
            object games = OpenApp(IconButtonType.MicroGames);
            MicroGameIcon icon = null;
            game.WaitFor(() =>
            {
                icon = F(games, "icons") == null ? null : ((MicroGameIcons)F(games, "icons")).gameicons.Find(g => g.microgametype == picked);
                return icon != null && (float)F(F(icon, "lerper"), "CurrentValue") >= 1f;
            });
            // Icons inside the device need the offset added because the device may still be offset
            // at this point.
            game.Tap(DeviceOffset() + icon.vLocation);
            game.Frames(120);
            return games;
        }

        [Theory]
        [InlineData(MicroGameType.ET)]
        [InlineData(MicroGameType.AquaWorld)]
        public void MicroGames_TappingAGame_StartsIt(MicroGameType picked)
        {
            object games = StartMicroGame(picked);
            // The microgame field records which game was started.
            Assert.Equal(picked, game.OnGameThread(() => (MicroGameType)F(games, "microgame")));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void ClickGame_ATapAsTheRoundEnds_KeepsTheResultsOnScreen()
        {
            object games = StartMicroGame(MicroGameType.ClickGame);
            object controller = game.OnGameThread(() => F(F(games, "clickgame"), "clickgamecontroller"));
            // A point 256 by 400 reference units into the device, used for every tap in this test.
            Vector2 left = game.OnGameThread(() => DeviceOffset() + new Vector2(256f, 400f));
            game.Tap(left);
            // The first tap starts a round.
            Assert.Equal("Playing", game.OnGameThread(() => F(controller, "gamestate").ToString()));

            // The player is still tapping when the round's time runs out.
            game.WaitFor(() => F(controller, "gamestate").ToString() == "IsGameOver", 1200);
            // A tap that lands just as the round finishes must leave the results screen in place.
            game.Tap(left);
            Assert.Equal("IsGameOver", game.OnGameThread(() => F(controller, "gamestate").ToString()));

            // A later tap leaves the results for the start screen.
            game.Frames(60);
            // After the 60 frames the results have been shown, so this tap moves on to the start
            // screen.
            game.Tap(left);
            Assert.Equal("StartScreen", game.OnGameThread(() => F(controller, "gamestate").ToString()));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void MicroGames_InHousePosters_EachOfTheEightComesOnceBeforeAnyRepeats()
        {
            // Uses a fresh Stats object rather than the player's, so no earlier poster history
            // affects the order.
            var shown = game.OnGameThread(() =>
            {
                var stats = new global::DesertIslandFishing.PlayerDir.Stats();
                var posters = new System.Collections.Generic.List<int>();
                for (int i = 0; i < 8; i++)
                {
                    // Each pass takes the next poster and its advert type.
                    posters.Add(stats.GetNextFakeInterstitial(out global::DesertIslandFishing.PlayerDir.FakeAdvertType advert));
                    // Records the poster as shown before the next one is requested.
                    stats.PlayInterstatital(true, advert);
                }
                return posters;
            });
            // Eight distinct values among eight picks means no poster came back within the first
            // eight.
            Assert.Equal(8, shown.Distinct().Count());
        }

        [Fact]
        public void Achievements_StartingAFoundGameCartridge_CompletesItsAchievement()
        {
            // Resolves the achievement entry by reflection. It goes from the user's Achievements
            // through the private GetHolder for the platform's best social type, then indexes the
            // holder's achievements list by the value of FindAndPlayALostGameCartridge in the
            // private nested DIF_Achievement enum. It runs only inside game-thread steps.
            System.Func<object> status = () =>
            {
                object all = P().socialmanager.GetUser().Achievements;
                object holder = all.GetType().GetMethod("GetHolder", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(all, new object[] { global::BrasaVel.SocialManagerMain.GetBestSocialTypeForThisPlatform() });
                return ((System.Collections.IList)F(holder, "achievements"))[(int)System.Enum.Parse(typeof(global::DesertIslandFishing.PlayerDir.PlayerAchievements).GetNestedType("DIF_Achievement", BindingFlags.NonPublic), "FindAndPlayALostGameCartridge")];
            };
            // A player who has not played a cartridge yet.
            game.ReachMenu();
            // Resets Progress to 0 so that a completion left over from an earlier test cannot
            // satisfy the later check for 1.
            game.OnGameThread(() => { object s = status(); s.GetType().GetField("Progress").SetValue(s, 0f); });

            object games = StartMicroGame(MicroGameType.ClickGame);

            Assert.Equal(MicroGameType.ClickGame, game.OnGameThread(() => (MicroGameType)F(games, "microgame")));
            // A Progress of exactly 1 means that starting the cartridge completed the achievement.
            Assert.Equal(1f, game.OnGameThread(() => (float)F(status(), "Progress")));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        /// <summary>Opens Options and taps the button of one of its pages once the buttons are in place.</summary>
        object OpenOption(OptionsTState page)
        {
            // Gives the option buttons 30 frames to settle before their positions are read.
            object options = OpenApp(IconButtonType.Options);
            game.Frames(30);
            Vector2 at = game.OnGameThread(() =>
            {
                object handler = F(options, "optionsbuttons");
                // The button for a page sits at that page's index in states. A page missing from
                // states gives -1, and the indexing then throws.
                int i = ((System.Collections.Generic.List<OptionsTState>)F(handler, "states")).IndexOf(page);
                return DeviceOffset() + ((SEngine.GameObject)((System.Collections.IList)F(handler, "buttons"))[i]).vLocation;
            });
            game.Tap(at);
            return options;
        }

        /// <summary>
        /// Opens the page, then waits until the options state names that page and the options
        /// lerper Value reaches -1, which marks the end of the page's slide. It then returns the
        /// named field of the options manager.
        /// </summary>
        object OpenedPage(OptionsTState page, string field)
        {
            object options = OpenOption(page);
            game.WaitFor(() => OptionsManager.optionsstate == page && (float)F(F(options, "lerper"), "Value") == -1f);
            return game.OnGameThread(() => F(options, field));
        }

        [Fact]
        public void Options_Language_TappingAFlagSwitchesTheLanguage()
        {
            object select = OpenedPage(OptionsTState.Language, "languageSelect");
            // Chooses the first flag whose language differs from the current one, so the tap
            // always causes a change.
            var flag = game.OnGameThread(() => ((System.Collections.Generic.List<global::DesertIslandFishing.PalmPilot.Options.LanguageSelect.FlagButton>)F(select, "flags")).First(f => f.language != P().stats.GetLanguage()));
            game.Frames(60);
            game.Tap(game.OnGameThread(() => DeviceOffset() + flag.vLocation));
            // DidFlipLanguage is polled because the switch completes some frames after the tap.
            game.WaitFor(() => (bool)F(select, "DidFlipLanguage"));
            Assert.Equal(flag.language, game.OnGameThread(() => P().stats.GetLanguage()));
            // Restores English in both the stats and the loaded font set, so the change does not
            // carry into later tests that share this game.
            game.OnGameThread(() => { P().stats.SetLanguage(SEngine.Localization.Language.English); LoadFontSet.LoadLanguage(SEngine.Localization.Language.English, false); });
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void Options_Volume_TappingMusicRaisesItOneStep()
        {
            object volume = OpenedPage(OptionsTState.Volume, "volumemanager");
            object music = game.OnGameThread(() => F(volume, "musicvolume"));
            // Waits for the music control to finish sliding before recording the starting volume.
            game.WaitFor(() => (float)F(F(music, "lerper"), "Value") == 0f);
            float before = game.OnGameThread(() => global::DesertIslandFishing.Audio.MusicManager.MusicVol);
            // The control's touch point is its Location plus its TouchOrigin, placed inside the
            // device.
            game.Tap(game.OnGameThread(() => DeviceOffset() + (Vector2)F(music, "Location") + (Vector2)F(music, "TouchOrigin")));
            float after = game.OnGameThread(() => global::DesertIslandFishing.Audio.MusicManager.MusicVol);
            // Expects one step of 0.2, wrapping to 0 whenever the result would pass 1. For
            // example, 0.4 gives 0.6, while 1.0 gives 0, compared to three decimal places.
            Assert.Equal(before + 0.2f > 1f ? 0f : before + 0.2f, after, 3);
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void Options_Credits_OpenAndBackReturnsToOptionsHome()
        {
            object credits = OpenedPage(OptionsTState.Cerdits, "creditsmanager");
            // The back control is the amabck object of the credits subpage's home icon.
            game.Tap(game.OnGameThread(() => DeviceOffset() + ((SEngine.GameObject)F(F(F(credits, "subpage"), "homeicon"), "amabck")).vLocation));
            game.WaitFor(() => OptionsManager.optionsstate == OptionsTState.Home);
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void Options_CloudSave_SaveReachesTheServer()
        {
            object cloud = OpenedPage(OptionsTState.CloudSave, "cloudSaveManager");
            game.Frames(30);
            // Waits 30 frames first so the save button is in place.
            game.Tap(game.OnGameThread(() => DeviceOffset() + ((SEngine.GameObject)F(cloud, "SaveButton")).vLocation));
            // Once the message is showing, the static cloud save state must report success.
            game.WaitFor(() => F(cloud, "screenstate").ToString() == "ShowingMessage", 1200);
            Assert.Equal(global::BrasaVel.CloudSave.CloudSaveState.SUCCESS, game.OnGameThread(() => global::BrasaVel.CloudSave.CloudSaveManager.cloudesavestate));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void Options_EmailUs_HandsAnEmailIntentToTheActivity()
        {
            // Email needs no opened page. The tap alone should hand an intent to the activity,
            // which records the last one it started.
            OpenOption(OptionsTState.EmailUs);
            Android.Content.Intent sent = game.OnGameThread(() => Game1.refMainActivity.LastStartedActivity);
            Assert.Equal(Android.Content.Intent.ActionSend, sent.Action);
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        /// <summary>Opens Friends with the friends list allowed and the player signed in to Facebook by tapping its status icon.</summary>
        object SignedInFriends()
        {
            // Both flags are set on the game thread before the app opens, so the friends page is
            // built with them already in effect.
            game.OnGameThread(() => { FlagSettings.AllowFriendsList = true; Xamarin.Facebook.Login.LoginManager.PlayerLogsIn = true; });
            object friends = OpenApp(IconButtonType.ConnectToFriends);
            object page = game.OnGameThread(() => F(friends, "friendsmainpage"));
            // Takes the last entry of the status manager's icons list as the Facebook icon.
            object facebook = game.OnGameThread(() => ((System.Collections.IList)F(F(F(page, "signedinButtonHolder"), "soialsignedinstatusmanager"), "icons"))[((System.Collections.IList)F(F(F(page, "signedinButtonHolder"), "soialsignedinstatusmanager"), "icons")).Count - 1]);
            game.Frames(60);
            // Skipped when an earlier test has already signed in, because sign-in persists in the
            // shared game.
            if (!game.OnGameThread(() => P().socialmanager.HasThisSocialType(Spring.Comms.SocialType.Facebook)))
            {
                game.Tap(game.OnGameThread(() => DeviceOffset() + ((SEngine.GameObject)facebook).vLocation));
                // Waits until both the social manager and the icon agree that the player is signed
                // in.
                game.WaitFor(() => P().socialmanager.HasThisSocialType(Spring.Comms.SocialType.Facebook) && ((global::DesertIslandFishing.PalmPilot.Friends.SocialSigninSTatuses.SocialIcon)facebook).GetHasThisSocial(), 1200);
            }
            return friends;
        }

        /// <summary>
        /// The tap point is the device offset, plus the frame's vLocation, plus the vLocation of
        /// the button whose index in types matches the requested type.
        /// </summary>
        void TapFriendsButton(object friends, global::DesertIslandFishing.PalmPilot.Friends.Party.FriendButtonType type)
        {
            Vector2 at = game.OnGameThread(() =>
            {
                object other = F(F(friends, "friendsmainpage"), "GoToOtherPage");
                object party = F(other, "partybutton");
                int i = ((System.Collections.Generic.List<global::DesertIslandFishing.PalmPilot.Friends.Party.FriendButtonType>)F(party, "types")).IndexOf(type);
                return DeviceOffset() + ((SEngine.GameObject)F(other, "framething")).vLocation + ((SEngine.GameObject)((System.Collections.IList)F(party, "buttons"))[i]).vLocation;
            });
            game.Tap(at);
        }

        [Fact]
        public void Friends_SignInToFacebook_ThenTheFriendCodePageShowsTheServersCode()
        {
            object friends = SignedInFriends();
            TapFriendsButton(friends, global::DesertIslandFishing.PalmPilot.Friends.Party.FriendButtonType.FriendCode);
            game.WaitFor(() => F(friends, "screenstate").ToString() == "ShowingFriendCode");
            // The player's PixUID identifies the player's account on the server.
            string pix = game.OnGameThread(() => { bool valid; return P().socialmanager.GetUser().GetPixUID(out valid); });
            // The friend code screen's OwnCode must equal the FriendCode that the server holds for
            // that account.
            game.WaitFor(() => (string)F(F(friends, "friendcodescreen"), "OwnCode") == game.Server.State.Find(pix).FriendCode, 1200);
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void Friends_AddAFriendByTypingTheirCode()
        {
            // Creates a second account on the server, whose friend code the test will type.
            GameServer.Account bea = game.Server.State.CreateAccount();
            bea.Name = "Bea";
            object friends = SignedInFriends();
            TapFriendsButton(friends, global::DesertIslandFishing.PalmPilot.Friends.Party.FriendButtonType.FriendCode);
            // Waits for the code page's slide to end at -1 before tapping its add button.
            game.WaitFor(() => F(friends, "screenstate").ToString() == "ShowingFriendCode" && (float)F(F(friends, "partyscreenlerper"), "Value") == -1f);
            object codepage = game.OnGameThread(() => F(friends, "friendcodescreen"));
            game.Tap(game.OnGameThread(() => DeviceOffset() + ((SEngine.GameObject)F(codepage, "addbutton")).vLocation));
            object keyboard = game.OnGameThread(() => F(codepage, "keyboard"));
            // Key positions are relative to the keyboard's Position plus its two extra offsets,
            // all inside the device.
            Vector2 keysAt = game.OnGameThread(() => DeviceOffset() + (Vector2)F(keyboard, "Position") + (Vector2)F(keyboard, "ExtraOffsetBetweenKeysAndText") + (Vector2)F(keyboard, "DDITIONALOffset"));
            System.Array keys = game.OnGameThread(() => (System.Array)F(F(keyboard, "keyboardlayoutmanager"), "keys"));
            foreach (char digit in bea.FriendCode)
            {
                // Each digit indexes the key array by subtracting '0'; for example, '7' maps to
                // keys[7].
                game.Tap(keysAt + ((SEngine.GameObject)keys.GetValue(digit - '0')).vLocation);
            }
            // Checks the typed text before submitting it.
            Assert.Equal(bea.FriendCode, game.OnGameThread(() => (string)F(keyboard, "CurrentString")));
            object bar = game.OnGameThread(() => F(keyboard, "bottombuttonmanager"));
            // Taps the first button of the keyboard's bottom bar. The friend must then appear
            // among the connected players.
            TapBarButton(bar, 0);
            game.WaitFor(() => { bool found; P().socialmanager.GetUser().connectedPlayers.GetConnectedPlayerByID(Spring.Comms.SocialType.FriendCode, bea.FriendCode, out found); return found; }, 1200);
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        /// <summary>Taps a button of a friends page's bottom bar once it has risen into place.</summary>
        void TapBarButton(object bar, int index)
        {
            // Waits for the button's lerper to reach 0, where it is in place. The tap point adds
            // the bar's vLocation, the button's Location and its inner button's vLocation.
            object button = game.OnGameThread(() => ((System.Collections.IList)F(bar, "bottombuttons"))[index]);
            game.WaitFor(() => (float)F(F(button, "lerper"), "Value") == 0f);
            game.Tap(game.OnGameThread(() => DeviceOffset() + ((SEngine.GameObject)bar).vLocation + (Vector2)F(button, "Location") + ((SEngine.GameObject)F(button, "button")).vLocation));
        }

        [Fact]
        public void Friends_FriendsList_TickUntickThenRemoveAFriend()
        {
            GameServer.Account cal = game.Server.State.CreateAccount();
            cal.Name = "Cal";
            object friends = SignedInFriends();
            // Adds the friend directly by code, so this test depends on the list and removal
            // screens and not on the keyboard.
            game.OnGameThread(() => P().socialmanager.GetUser().AddUserFromFriendCode(cal.FriendCode));
            game.WaitFor(() => { bool found; P().socialmanager.GetUser().connectedPlayers.GetConnectedPlayerByID(Spring.Comms.SocialType.FriendCode, cal.FriendCode, out found); return found; }, 1200);
            TapFriendsButton(friends, global::DesertIslandFishing.PalmPilot.Friends.Party.FriendButtonType.Party);
            game.WaitFor(() => F(friends, "screenstate").ToString() == "ShowingParty" && (float)F(F(friends, "partyscreenlerper"), "Value") == -1f);
            object party = game.OnGameThread(() => F(friends, "partyscreen"));
            object table = game.OnGameThread(() => F(party, "display"));
            // Finds the row whose column 0 reads "CAL". First throws if no row matches.
            int row = game.OnGameThread(() => Enumerable.Range(0, ((global::DesertIslandFishing.PalmPilot.FreindDisplayManager.DisplayContainer)table).GetRowCount()).First(r => ((global::DesertIslandFishing.PalmPilot.FreindDisplayManager.DisplayContainer)table).GetCurrentDisplayString(r, 0) == "CAL"));
            // Column 1 of that row is the tick box. Its cell is placed relative to the table's
            // TableCentreTop inside the device.
            Vector2 box = game.OnGameThread(() => Cell(table, row, 1, DeviceOffset() + (Vector2)F(party, "TableCentreTop")));
            game.Tap(box);
            game.Tap(box);
            // Three taps leave the box ticked after it has been unticked once, so the row is
            // selected for the removal that follows.
            game.Tap(box);
            // The second button of the party screen's bar starts the removal.
            TapBarButton(F(party, "butombuttons"), 1);
            game.WaitFor(() => (bool)F(party, "UsingConfirmActionScreen"));
            // Once the confirmation screen is up, the friend's PixID must be gone from the
            // FriendsList party.
            Assert.False(game.OnGameThread(() => { bool found; return P().socialmanager.GetUser().Partylists.GetThisParty(Spring.Comms.PartyType.FriendsList, out found).HasThisUser(cal.PixID); }));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void GiftPack_FromAnotherPlayer_IsGivenAndAnswered()
        {
            game.ReachMenu();
            GameServer.Account dee;
            // The server's State is shared with the server's own threads, so every access here
            // takes its lock.
            lock (game.Server.State) { dee = game.Server.State.CreateAccount(); dee.Name = "Dee"; }
            string pix = game.OnGameThread(() => { bool valid; return P().socialmanager.GetUser().GetPixUID(out valid); });
            // Records the player's coins before the gift arrives.
            int gold = game.OnGameThread(() => P().inventory.GetCoins(false));
            // 100 gold (thing 0, number 100, index 0); the heading ends in the check, 2 x 100 written backwards.
            Spring.Comms.PixPackage pack = new Spring.Comms.PixPackage() { SID = dee.TaggedID, PPID = System.Guid.NewGuid().ToString(),
                PT = Spring.Comms.GenericPixBoxBaseMessageType.GiftPack_GameSpecific.ToString(), PLOH = "GIFT PACK#002", PLO = "GIFT PACK##0t100n0i" };
            // The pack goes into the inbox of the player's own server account.
            lock (game.Server.State) { game.Server.State.Find(pix).Inbox.Add(pack); }

            // The PixBox checks run now, as their timer does, until the pack's message is on screen; the player taps it away.
            game.WaitFor(() =>
            {
                if (TRC_Helper.TRC_Main.CurrentMessage != null) return true;
                global::BrasaVel.ServerQuery.ServerQueryManager.CheckPixBox();
                return false;
            }, 1200);
            // Taps the centre of the message's button rect, which the tap then scales to pixels.
            game.Tap(game.OnGameThread(() => TRC_Helper.TRC_Main.CurrentMessage.ButtonRect.Center.ToVector2()));
            game.WaitFor(() => TRC_Helper.TRC_Main.CurrentMessage == null);
            // The coins must rise by exactly the gift's 100.
            Assert.Equal(gold + 100, game.OnGameThread(() => P().inventory.GetCoins(false)));
            // The answer in Dee's inbox carries the pack's PPID as its heading and the received
            // text in its body.
            game.WaitFor(() => { lock (game.Server.State) { return dee.Inbox.Any(m => m.PLOH == pack.PPID && m.PLO.Contains("100 GOLD RECIEVED")); } }, 1200);
            // The pack is taken off the server once read.
            game.WaitFor(() =>
            {
                // Keeps calling CheckPixBox until the pack is gone from the player's server inbox.
                lock (game.Server.State) { if (!game.Server.State.Find(pix).Inbox.Any(m => m.PPID == pack.PPID)) return true; }
                global::BrasaVel.ServerQuery.ServerQueryManager.CheckPixBox();
                return false;
            }, 1200);
        }

        [Fact]
        public void Friends_DisplayName_PickANameAndConfirm_TheServerHasIt()
        {
            object friends = SignedInFriends();
            TapFriendsButton(friends, global::DesertIslandFishing.PalmPilot.Friends.Party.FriendButtonType.DisplayName);
            game.WaitFor(() => F(friends, "screenstate").ToString() == "SwitchDisplayName" && (float)F(F(friends, "partyscreenlerper"), "Value") == -1f);
            object names = game.OnGameThread(() => F(friends, "displaynamemanager"));
            // Taps row 2, column 1 of the name table. NewName must then hold a non-empty choice.
            game.Tap(game.OnGameThread(() => Cell(F(names, "display"), 2, 1, DeviceOffset() + (Vector2)F(names, "TableCentreTop"))));
            string picked = game.OnGameThread(() => (string)F(names, "NewName"));
            Assert.False(string.IsNullOrEmpty(picked));
            // The second button of the name page's bar submits the choice.
            TapBarButton(F(names, "buttonmanager"), 1);
            string pix = game.OnGameThread(() => { bool valid; return P().socialmanager.GetUser().GetPixUID(out valid); });
            // Waits up to 1200 frames for the server account's Name to equal the chosen name.
            game.WaitFor(() => game.Server.State.Find(pix).Name == picked, 1200);
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }
    }
}
