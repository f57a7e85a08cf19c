/*
 * Drives the Spring UI panels, popups and tables against a StandInServer with one logged-in
 * player, checking both what reaches the server and what the screens show. SpringUIFixture is
 * built once for the test class through IClassFixture: it starts the server, points
 * SpringCommManager at it, creates the SocialManagerMain and logs in through AdminCommManager, and
 * every test advances its frames through Pump. Tests change server accounts directly under a lock
 * on Server.State and read results from the static ServerRequestPublicStatue.serversresults list,
 * clearing or taking entries so one test's results cannot end another's wait. Touches are Player
 * objects with a tap or release at a point worked out from the layout sizes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using BrasaVel;
using BrasaVel.CloudSave;
using BrasaVel.Friends;
using BrasaVel.Server;
using BrasaVel.ServerQuery;
using GameServer;
using GooglePlayServices;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using Spring.Comms;
using Spring.UI;
using Spring.UI.Cell;
using Spring.UI.Colour;
using Spring.UI.Containers;
using Spring.UI.DisplayContainers;
using Spring.UI.Interfaces;
using Spring.UI.Panel;
using Spring.UI.Panel.SubPanel.CloudSave;
using Spring.UI.Popup;
using Xunit;

namespace Tests.SpringUI
{
    /// <summary>
    /// A stand-in server on a free loopback port and one player logged in through AdminCommManager,
    /// as the game starts; the panels run against this player.
    /// </summary>
    public class SpringUIFixture : IDisposable
    {
        public StandInServer Server = new StandInServer();
        public Tests.BrasaVel.SignInActivity Activity = new Tests.BrasaVel.SignInActivity();
        public SocialManagerMain Social;

        public SpringUIFixture()
        {
            Server.Start(0);
            // The address is static, so managers created later without an address of their own,
            // such as the other client in the clan test, connect to this server too.
            SpringCommManager.ServerAddress = "127.0.0.1:" + Server.Port;
            // The SignInActivity is handed to the social layer before the manager is built;
            // results queued on it are delivered later by Pump.
            SocialManagerMain.OnCreate_Android(Activity);
            Social = new SocialManagerMain(true, SocialType.DIF_UID, true, "SpringUISave");
            // A fresh GUID gives this run's player an identity of its own on the server.
            Social.GetUser().AddSocialType(SocialType.DIF_UID, "", Guid.NewGuid().ToString(), "", false);
            // Another test class may have logged in before: wait for this player's own login.
            AdminCommManager.Singleton.LoginFinished = false;
            AdminCommManager.Singleton.Init(Social, Servers.LIVE);
            bool HasPix = false;
            // Waits until the login has finished and the user holds a PIX ID, which OwnAccount and
            // the tests rely on.
            Pump(() => { Social.GetUser().GetPixUID(out HasPix); return AdminCommManager.Singleton.LoginFinished && HasPix; });
            AssetContainer.Font = new SpringFont();
        }

        /// <summary>
        /// Runs game frames (comms pump, social update, then the given panel update) until done,
        /// for at most ten seconds.
        /// </summary>
        public void Pump(Func<bool> done, Action frame = null)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                SpringCommManager.Singleton.PumpAndDump();
                if (SocialManagerMain.commsManager != null)
                {
                    Social.UpdateSocialManager();
                }
                // Pending activity results, such as sign-ins, are delivered once per frame before
                // the caller's frame action.
                Activity.PerformPendingActivityResults();
                frame?.Invoke();
                Thread.Sleep(5);
            }
            // Asserting after the loop turns the ten-second limit into a failure rather than a
            // pass.
            Assert.True(done());
        }

        /// <summary>
        /// Looks up the server's own record of this player by the PIX ID the client holds.
        /// </summary>
        public Account OwnAccount()
        {
            bool HasPix;
            return Server.State.Find(Social.GetUser().GetPixUID(out HasPix));
        }

        /// <summary>
        /// Server.State is locked while the account is added and named, as every test does when it
        /// changes server data.
        /// </summary>
        public Account OtherAccount(string name)
        {
            lock (Server.State)
            {
                Account other = Server.State.CreateAccount();
                other.Name = name;
                return other;
            }
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    public class SpringUITests : IClassFixture<SpringUIFixture>
    {
        SpringUIFixture f;
        UserData user;

        /// <summary>
        /// xUnit creates this class anew for each test but shares the fixture, so the popup queue
        /// is cleared here to keep popups from one test out of the next.
        /// </summary>
        public SpringUITests(SpringUIFixture fixture)
        {
            f = fixture;
            user = f.Social.GetUser();
            PopupQueueManager.Singleton.ClearPopupQueue();
        }

        /// <summary>
        /// A player with no touch, used to run frames without pressing anything.
        /// </summary>
        static Player NoTouch()
        {
            return new Player(0, true, false);
        }

        /// <summary>
        /// A finger put down and lifted at the point within one frame.
        /// </summary>
        static Player Tap(Vector2 at)
        {
            Player player = NoTouch();
            player.touchinput.MultiTouchTapArray[0] = at;
            player.touchinput.ReleaseTapArray[0] = at;
            return player;
        }

        /// <summary>
        /// A finger lifted at the point this frame.
        /// </summary>
        static Player Release(Vector2 at)
        {
            Player player = NoTouch();
            player.touchinput.ReleaseTapArray[0] = at;
            return player;
        }

        /// <summary>
        /// Centre of the check box (last, square column) of a table row, from the table layout.
        /// </summary>
        static Vector2 CheckBoxOfRow(float tableWidth, int row)
        {
            // Rows are 200 by 40 with a 5 gap in the 768 by 1204 portrait layout, turned into
            // screen sizes; at a scale of 1, row 2 of a 600-wide table gives x = 600 - 20 = 580
            // and y = 45 * 2 + 20 = 110.
            float rowHeight = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(200, 40), true, true, true).Y;
            float gap = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(5, 5), true, true, true).Y;
            float square = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(40, 40), true, true, true).X;
            return new Vector2(tableWidth - square * 0.5f, (rowHeight + gap) * row + rowHeight * 0.5f);
        }

        /// <summary>
        /// Returns the latest result of the type and removes every result of that type, so it
        /// serves both to clear stale entries before a request and to read the answer after it.
        /// </summary>
        static ServerResultsEntry TakeResult(CurrentServerRequestType type)
        {
            ServerResultsEntry entry = ServerRequestPublicStatue.serversresults.LastOrDefault(e => e.serverrequesttype == type);
            ServerRequestPublicStatue.serversresults.RemoveAll(e => e.serverrequesttype == type);
            return entry;
        }

        /// <summary>
        /// Leaves the clan, waits for the ExitParty result, then clears every result so none carry
        /// into the next test.
        /// </summary>
        void LeaveClan()
        {
            ServerQueryManager.LeaveParty(PartyType.DIF_Clan);
            f.Pump(() => ServerRequestPublicStatue.serversresults.Any(e => e.serverrequesttype == CurrentServerRequestType.ExitParty));
            ServerRequestPublicStatue.serversresults.Clear();
        }

        /// <summary>
        /// Records what the cloud-save flow loads, while offering a fixed local marker string as
        /// its own save.
        /// </summary>
        class LocalSave : CloudSaveInterface
        {
            public string Loaded;
            public string GetLocalSaveData() { return "LOCAL-SAVE"; }
            public void LoadCloudSaveData(string data) { Loaded = data; }
        }

        [Fact]
        public void TheMainPanelOpensTheFriendsPageForASignedInPlayer()
        {
            // PlayerSignsIn makes the sign-in succeed; the wait needs both the social pair on the
            // user and the signed-in flag before the panel is built.
            GooglePlayServicesManager.PlayerSignsIn = true;
            f.Social.SignInTo(SocialType.GooglePlayServices);
            bool HasGoogle = false;
            f.Pump(() => { user.GetThisSocialPair(SocialType.GooglePlayServices, out HasGoogle); return HasGoogle && f.Social.GetIsSignedIn(SocialType.GooglePlayServices); });

            SpringUI_Main ui = new SpringUI_Main(f.Social, AssetContainer.Font);
            bool exit = false, back = false;
            ui.ChangeState(SubPanelState.FRIENDS_LIST);
            // Three 5 s frames let the panel finish any transition; it must stay on FRIENDS_LIST
            // and not ask to exit.
            for (int frame = 0; frame < 3; frame++)
            {
                ui.UpdateSpringUI(NoTouch(), f.Social, 5f, out exit, ref back);
            }

            Assert.Equal(SubPanelState.FRIENDS_LIST, ui.GetState());
            Assert.False(exit);
        }

        [Fact]
        public void TheFriendsListShowsTheFriendsKeptOnTheServer()
        {
            Account cody = f.OtherAccount("Cody");
            lock (f.Server.State)
            {
                // The friendship is written straight into the server's account, so only
                // GetFriendsList can bring it to the client.
                f.OwnAccount().Friends.Add(cody.PixID);
            }
            ServerQueryManager.GetFriendsList();
            bool HasParty = false;
            f.Pump(() => { PartyList party = user.Partylists.GetThisParty(PartyType.FriendsList, out HasParty); return HasParty && party.HasThisUser(cody.PixID); });

            FriendsListDisplayContainer table = new FriendsListDisplayContainer();
            table.SetupTable("Friends", user, PartyType.FriendsList, ColourData.TableColourData, AssetContainer.WhitePixelRect, TextJustification.Left, true, 600, 100, Vector2.Zero, new Vector2(600, 600));
            // Finds the row whose UID is Cody's, starting from row 1 because row 0 holds no entry,
            // then taps that row's check box.
            int row = Enumerable.Range(1, table.GetRowCount() - 1).First(r => table.GetRowUID(r) == cody.PixID);
            table.Update(Tap(CheckBoxOfRow(600, row)), Vector2.Zero, 0.1f, out int rowPressed, out int columnPressed, out int buttonPressed, out string rowUID, out string rowText, out bool anyChecked);

            Assert.Equal("Cody", rowText);
            Assert.Equal(new List<string>() { cody.PixID }, table.GetUIDForAllCheckedEntries(1));
        }

        [Fact]
        public void AFriendCodeAddsTheFriendAndThePopupClosesOnOK()
        {
            Account bea = f.OtherAccount("Bea");
            AddFriendWithCodePopup popup = new AddFriendWithCodePopup(bea.FriendCode, f.Social);
            bool Found = false;
            // The popup is updated every frame while its lookup runs; the wait ends when Bea is a
            // connected player by friend code and no friend-code result is left in the list.
            f.Pump(() => user.connectedPlayers.GetConnectedPlayerByID(SocialType.FriendCode, bea.FriendCode, out Found) != null && Found
                && !ServerRequestPublicStatue.serversresults.Any(e => e.serverrequesttype == CurrentServerRequestType.GettingFriendByFriendCode),
                () => popup.UpdatePopUp(NoTouch(), f.Social, 0.1f));

            // A long frame finishes the popup's opening, a release at 768, 718 presses OK, and a
            // last long frame lets it close.
            popup.UpdatePopUp(NoTouch(), f.Social, 5f);
            popup.UpdatePopUp(Release(new Vector2(768, 768 - 50)), f.Social, 0.1f);
            popup.UpdatePopUp(NoTouch(), f.Social, 5f);

            Assert.True(user.Partylists.GetThisParty(PartyType.FriendsList, out Found).HasThisUser(bea.PixID));
            Assert.True(popup.PopUpDismissed());
        }

        [Fact]
        public void AnUnknownFriendCodeAddsNobodyAndOKClosesThePopup()
        {
            // Cleared first so the answered flag sees only this lookup's result.
            ServerRequestPublicStatue.serversresults.Clear();
            int friends = user.connectedPlayers.connectedplayers.Count;
            AddFriendWithCodePopup popup = new AddFriendWithCodePopup("NOSUCHCODE", f.Social);

            bool answered = false;
            // Waits until a friend-code result has appeared and then been taken out of the list
            // again by the popup's updates.
            f.Pump(() => answered && !ServerRequestPublicStatue.serversresults.Any(e => e.serverrequesttype == CurrentServerRequestType.GettingFriendByFriendCode), () =>
            {
                answered |= ServerRequestPublicStatue.serversresults.Any(e => e.serverrequesttype == CurrentServerRequestType.GettingFriendByFriendCode);
                popup.UpdatePopUp(NoTouch(), f.Social, 0.1f);
            });

            popup.UpdatePopUp(NoTouch(), f.Social, 5f);
            popup.UpdatePopUp(Release(new Vector2(768, 768 - 50)), f.Social, 0.1f);
            popup.UpdatePopUp(NoTouch(), f.Social, 5f);

            Assert.True(popup.PopUpDismissed());

            // The failed code must not add a connected player.
            Assert.Equal(friends, user.connectedPlayers.connectedplayers.Count);
        }

        [Fact]
        public void AddingFriendsFromFacebookWithoutAFacebookSignInStaysOnTheLoginPage()
        {
            // With no sign-in to the service that list needs, the UI is expected to send the
            // player to the social login page instead.
            SpringUI_Main ui = new SpringUI_Main(f.Social, AssetContainer.Font);
            bool exit = false, back = false;
            ui.ChangeState(SubPanelState.ADD_FRIENDS_LIST);
            for (int frame = 0; frame < 3; frame++)
            {
                ui.UpdateSpringUI(NoTouch(), f.Social, 5f, out exit, ref back);
            }

            Assert.Equal(SubPanelState.SOCIAL_LOGIN, ui.GetState());
        }

        [Fact]
        public void ConfirmingANewDisplayNameSetsItOnTheServer()
        {
            ConfirmChangeDisplayNamePopup popup = new ConfirmChangeDisplayNamePopup("Marlin");
            popup.UpdatePopUp(NoTouch(), f.Social, 5f);
            // buttons[1] is the confirm button; releasing on it puts the popup in WAITING until
            // the server answers.
            popup.UpdatePopUp(Release(popup.buttons[1].GetLocation()), f.Social, 0.1f);
            Assert.Equal(ConfirmChangeDisplayNameState.WAITING, popup.State);

            f.Pump(() => popup.State != ConfirmChangeDisplayNameState.WAITING, () => popup.UpdatePopUp(NoTouch(), f.Social, 0.1f));

            Assert.Equal(ConfirmChangeDisplayNameState.SUCCESS, popup.State);
            // The name is checked on the server's own account, not on the client.
            Assert.Equal("Marlin", f.OwnAccount().Name);
        }

        [Fact]
        public void AClanIsBrowsedAndJoined()
        {
            // Another player creates a clan through a client of their own.
            SpringCommManager other = new SpringCommManager();
            // The other client logs in as a new DIF sub-account with no PIX ID or token; it is
            // pumped inside the frame condition because Pump only pumps the singleton manager.
            other.Connect(Servers.LIVE, new Spring.Comms.Request.Login() { SubAccID = "DIF|" + Guid.NewGuid(), PIXID = "", ATokenID = "" });
            f.Pump(() => other.ConnectedToServer);
            CreatePartyResponse created = null;
            other.DoRequest<CreatePartyResponse>(new CreateParty() { t = PartyType.DIF_Clan, n = "Reef", p = other.PIXID }, reply => created = reply as CreatePartyResponse, true);
            f.Pump(() => { other.PumpAndDump(); return created != null; });

            // Stale party-list results are dropped before browsing so the wait ends only on this
            // browse.
            TakeResult(CurrentServerRequestType.GettingPartyList);
            ServerQueryManager.BrowseParties(20);
            f.Pump(() => ServerRequestPublicStatue.serversresults.Any(e => e.serverrequesttype == CurrentServerRequestType.GettingPartyList));
            // The entries are copied before TakeResult removes them from the static list.
            List<ServerResultsEntry> clans = ServerRequestPublicStatue.serversresults.Where(e => e.serverrequesttype == CurrentServerRequestType.GettingPartyList).ToList();
            TakeResult(CurrentServerRequestType.GettingPartyList);

            BrowseClanManager browser = new BrowseClanManager();
            browser.PopulateData(clans, 600, ColourData.TableColourData, AssetContainer.WhitePixelRect, Vector2.Zero, new Vector2(600, 2000));
            // One is added because the browser's data rows start at 1.
            int row = clans.FindIndex(c => c.ClanID == created.c) + 1;
            browser.Update(Tap(CheckBoxOfRow(600, row)), Vector2.Zero, 0.1f, out int rowPressed, out int columnPressed, out int buttonPressed, out string clanID, out string clanText);
            Assert.Equal(created.c, clanID);

            ServerQueryManager.JoinParty(PartyType.DIF_Clan, clanID);
            bool HasClan = false;
            // Joined once the user's clan party names the created clan; LeaveClan then undoes it
            // so later clan tests start clear.
            f.Pump(() => { PartyList clan = user.Partylists.GetThisParty(PartyType.DIF_Clan, out HasClan); return HasClan && clan.GetClanDescriptor().ClanID == created.c; });
            LeaveClan();
        }

        [Fact]
        public void AClanIsCreatedWithAPickedNameAndShownAsTheUsersClub()
        {
            ClanNameDisplayContainer names = new ClanNameDisplayContainer();
            names.PopulateData("Clan name", user, ColourData.TableColourData, AssetContainer.WhitePixelRect, TextJustification.Left, 600, Vector2.Zero, new Vector2(600, 2000), 100, 5);
            // Tapping row 2 picks the name shown there, which must match that row's first cell.
            names.Update(Tap(CheckBoxOfRow(600, 2)), Vector2.Zero, 0.1f, out int rowPressed, out int columnPressed, out int buttonPressed, out string rowUID, out string clanName);
            Assert.Equal(names.GetString(2, 0), clanName);

            // Old CreateParty results are taken first so the SUCCESS checked belongs to this
            // request.
            TakeResult(CurrentServerRequestType.CreateParty);
            ServerQueryManager.CreateParty(PartyType.DIF_Clan, clanName);
            f.Pump(() => ServerRequestPublicStatue.serversresults.Any(e => e.serverrequesttype == CurrentServerRequestType.CreateParty));
            Assert.Equal(ServerCommunicationErrorType.SUCCESS, TakeResult(CurrentServerRequestType.CreateParty).error);

            // The club table is built from the user's clan party: the name in cell 0, 0 and the
            // player's PIX ID as row 3's UID.
            DisplayContainer club = TableConstructor.MakeClubInfo(600, user, PartyType.DIF_Clan, ColourData.TableColourData, AssetContainer.WhitePixelRect, Vector2.Zero, new Vector2(600, 600), true, true);
            Assert.Equal(clanName, club.GetCurrentDisplayString(0, 0));
            bool HasPix;
            Assert.Equal(user.GetPixUID(out HasPix), club.GetRowUID(3));

            LeaveClan();
        }

        [Fact]
        public void TheCloudSaveIsComparedAndChosen()
        {
            LocalSave save = new LocalSave();
            SpringUI_Main.cloudSaveInterface = save;
            // The server keeps a different save from the local one, so choosing the cloud half
            // must load CLOUD-SAVE.
            lock (f.Server.State)
            {
                f.OwnAccount().CloudSave = "CLOUD-SAVE";
            }
            PanelBase panel = new PanelBase("", false, Vector2.Zero, 600, 700);
            GameCloudSaveManager manager = new GameCloudSaveManager(f.Social, panel);
            bool close = false;

            // The second button loads; buttons are stacked from 40 below the panel top.
            float buttonHeight = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(400, 40), true, true, true).Y;
            // The load button's y is the panel start plus the 40 offset, plus one button height
            // and a 20 gap to step past the first button.
            Vector2 load = new Vector2(panel.GetPanelCenterX(), panel.GetPanelStartY() + 40 + buttonHeight + 20);
            manager.UpdateGameCloudSaveManager(Tap(load), f.Social, panel, 0.1f, Vector2.Zero, ref close);
            // Waits until the manager has both saves to compare.
            f.Pump(() => CloudSaveManager.cloudesavestate == CloudSaveState.COMPARECLOUD);

            // The comparison slides in, then the cloud half's button is chosen.
            manager.UpdateGameCloudSaveManager(NoTouch(), f.Social, panel, 5f, Vector2.Zero, ref close);
            // The two 5 s frames finish the slide-in before the release on the cloud half's button
            // at 256, 384.
            manager.UpdateGameCloudSaveManager(NoTouch(), f.Social, panel, 5f, Vector2.Zero, ref close);
            manager.UpdateGameCloudSaveManager(Release(new Vector2(256, 384)), f.Social, panel, 0.1f, Vector2.Zero, ref close);

            Assert.Equal("CLOUD-SAVE", save.Loaded);
        }

        [Fact]
        public void TheDriveSaveButtonShowsItsResult()
        {
            PanelBase panel = new PanelBase("", false, Vector2.Zero, 600, 700);
            GameCloudSaveManager manager = new GameCloudSaveManager(f.Social, panel);
            bool close = false, back = false;

            // The third button saves to Google Drive.
            float buttonHeight = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(400, 40), true, true, true).Y;
            // Two steps of a button height plus 20 below the first button reach the third.
            Vector2 drive = new Vector2(panel.GetPanelCenterX(), panel.GetPanelStartY() + 40 + (buttonHeight + 20) * 2);
            manager.UpdateGameCloudSaveManager(Tap(drive), f.Social, panel, 0.1f, Vector2.Zero, ref close);
            // The next frame: the popup queue comes first, as in SpringUI_Main.
            PopupQueueManager.Singleton.UpdatePopupQueueManager(NoTouch(), f.Social, 0.1f, ref back);
            manager.UpdateGameCloudSaveManager(NoTouch(), f.Social, panel, 0.1f, Vector2.Zero, ref close);

            // The save result is shown as a popup, so the queue must now have one active.
            Assert.True(PopupQueueManager.Singleton.PopupActive());
        }
    }
}
