/*
 * Runs the game's social layer end to end against a local server started in-process. The fixture
 * starts the server, points SpringCommManager at its loopback port, builds a SocialManagerMain
 * with a DIF_UID entry under a new GUID, and waits for AdminCommManager to log in. Each test then
 * makes requests through the game's own APIs and drives them with Pump, which runs the comms pump,
 * the social update and pending activity results until a condition holds. Results are read from
 * the server's account state, or from ServerRequestPublicStatue.serversresults, where TakeResult
 * removes entries so a later test doesn't read an earlier one's result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using BrasaVel;
using BrasaVel.CloudSave;
using BrasaVel.Friends;
using BrasaVel.PixBox.Messages;
using BrasaVel.ScreenGrab;
using BrasaVel.Server;
using BrasaVel.ServerQuery;
using BrasaVel.Share;
using BrasaVel.User.U_Events;
using GameServer;
using GooglePlayServices;
using Spring.Comms;
using Spring.Comms.Request;
using Xunit;

// SpringCommManager.ServerAddress and the social layer's state are process-wide: test classes that
// start their own stand-in server must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.BrasaVel
{
    /// <summary>
    /// The activity as MainActivity forwards its results: sign-in screens answer here.
    /// </summary>
    public class SignInActivity : Android.App.Activity
    {
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Hands each result on unchanged, so the Google Play sign-in flow started by the
            // social layer completes once Pump performs the pending results.
            SocialManagerMain.OnActivityResult(requestCode, resultCode, data);
        }
    }

    /// <summary>
    /// One stand-in server and one player logged in through AdminCommManager, as the game starts;
    /// the social layer's state is static, so every test runs against this one player.
    /// </summary>
    public class SocialLayerFixture : IDisposable
    {
        /// <summary>
        /// Shared by every test of SocialLayerTests through IClassFixture, so all the tests act on
        /// this server's one state.
        /// </summary>
        public StandInServer Server = new StandInServer();
        public SignInActivity Activity = new SignInActivity();
        public SocialManagerMain Social;

        public SocialLayerFixture()
        {
            // The server is started on port 0, and the address below is built from Server.Port
            // afterwards, so it has to follow Start.
            Server.Start(0);
            SpringCommManager.ServerAddress = "127.0.0.1:" + Server.Port;
            // Registers the activity before the manager is built, so the manager can reach it.
            SocialManagerMain.OnCreate_Android(Activity);
            Social = new SocialManagerMain(true, SocialType.DIF_UID, true, "SpringFishSave");
            // A fresh GUID each run means the fixture logs in with a DIF_UID id the newly started
            // server has never seen.
            Social.GetUser().AddSocialType(SocialType.DIF_UID, "", Guid.NewGuid().ToString(), "", false);
            AdminCommManager.Singleton.Init(Social, Servers.LIVE);
            // Pump asserts at its end, so a login that doesn't finish within ten seconds fails the
            // fixture and every test with it.
            Pump(() => AdminCommManager.Singleton.LoginFinished);
        }

        /// <summary>
        /// Runs game frames (comms pump, social update) until done, for at most ten seconds.
        /// </summary>
        public void Pump(Func<bool> done)
        {
            // One stopwatch for the whole call, so the ten-second limit covers all frames
            // together, not each frame.
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                SpringCommManager.Singleton.PumpAndDump();
                // Social updates run only once the static comms manager exists; before that only
                // the comms pump and activity results run.
                if (SocialManagerMain.commsManager != null)
                {
                    Social.UpdateSocialManager();
                }
                // Delivers activity results queued by sign-in screens, which then reach
                // SocialManagerMain through SignInActivity.
                Activity.PerformPendingActivityResults();
                // A short sleep between frames, so the server thread gets time to answer.
                Thread.Sleep(5);
            }
            // Checks done once more, so a timeout fails the calling test here instead of letting
            // it go on with the condition unmet.
            Assert.True(done());
        }

        /// <summary>
        /// Finds the server account by the player's Pix UID; the HasPix flag is ignored, so
        /// whatever Find returns for an unknown id comes back.
        /// </summary>
        public Account OwnAccount()
        {
            bool HasPix;
            return Server.State.Find(Social.GetUser().GetPixUID(out HasPix));
        }

        public Account OtherAccount(string name)
        {
            // Takes the same lock as the other direct edits of Server.State here, because the
            // server reads that state while the game talks to it.
            lock (Server.State)
            {
                // The account is made on the server alone, with no client, and its Name,
                // FriendCode, PixID and Inbox are used as another player's.
                Account other = Server.State.CreateAccount();
                other.Name = name;
                return other;
            }
        }

        public static ServerResultsEntry TakeResult(CurrentServerRequestType type)
        {
            // Takes the newest entry of the type (null if there is none), then drops every entry
            // of that type, so an old result can't answer a later wait.
            ServerResultsEntry entry = ServerRequestPublicStatue.serversresults.LastOrDefault(e => e.serverrequesttype == type);
            ServerRequestPublicStatue.serversresults.RemoveAll(e => e.serverrequesttype == type);
            return entry;
        }

        public void SignInToGooglePlay()
        {
            // Set before the sign-in call, so the Google Play manager is already set to let the
            // player sign in when the call is made.
            GooglePlayServicesManager.PlayerSignsIn = true;
            Social.SignInTo(SocialType.GooglePlayServices);
            Pump(() => Social.GetIsSignedIn(SocialType.GooglePlayServices));
        }

        public void Dispose()
        {
            // Runs once, after the last test of the class.
            Server.Stop();
        }
    }

    public class SocialLayerTests : IClassFixture<SocialLayerFixture>
    {
        SocialLayerFixture f;
        UserData user;

        public SocialLayerTests(SocialLayerFixture fixture)
        {
            f = fixture;
            user = f.Social.GetUser();
        }

        [Fact]
        public void StartUpLogsInAndStoresTheAccountIdAndToken()
        {
            bool HasPix;
            // The Selvanex pair is the account the server handed out at login; its access token
            // has to match the one the server holds.
            SocialPair pix = user.GetThisSocialPair(SocialType.Selvanex, out HasPix);

            Assert.True(HasPix);
            Assert.Null(AdminCommManager.Singleton.LoginError);
            Assert.Equal(f.OwnAccount().Token, pix.GetAccessToken());
            bool HasGame;
            // The DIF_UID entry added in the fixture must be marked as registered once login is
            // over.
            Assert.True(user.GetThisSocialPair(SocialType.DIF_UID, out HasGame).RegisteredWithServer);
        }

        [Fact]
        public void GooglePlaySignInLinksTheSubAccountToTheAccount()
        {
            f.SignInToGooglePlay();
            bool HasGoogle = false;
            // Waits for the pair to exist and then for it to be registered; the first call's out
            // value guards the second call.
            f.Pump(() => user.GetThisSocialPair(SocialType.GooglePlayServices, out HasGoogle) != null && HasGoogle
                && user.GetThisSocialPair(SocialType.GooglePlayServices, out HasGoogle).RegisteredWithServer);

            // Assert.Same: the sub-account key made of "GOG|" and the Google Play player id must
            // lead to the very account object the player logged in as.
            Assert.Same(f.OwnAccount(), f.Server.State.FindBySubAccount("GOG|" + GooglePlayServicesManager.PlayerId));
        }

        [Fact]
        public void DisplayNameIsSetOnTheServer()
        {
            user.SetNewDisplayName("Marlin", true);
            // The flag is raised only after the server answers, so the server-side name checked
            // next is already written.
            f.Pump(() => user.socialpaircontainer.DisplayNameHasBeenUploadedToServer);

            Assert.Equal("Marlin", f.OwnAccount().Name);
            Assert.Equal(ServerCommunicationErrorType.SUCCESS, SocialLayerFixture.TakeResult(CurrentServerRequestType.SettingDisplayName).error);
        }

        [Fact]
        public void OwnFriendCodeComesFromTheServer()
        {
            // The first call only starts the fetch; the code is known once a FriendCode pair
            // exists, and the second call then returns it.
            user.GetOwnFriendCode(false);
            bool HasCode = false;
            f.Pump(() => { user.GetThisSocialPair(SocialType.FriendCode, out HasCode); return HasCode; });

            Assert.Equal(f.OwnAccount().FriendCode, user.GetOwnFriendCode(false));
        }

        [Fact]
        public void AddingAFriendByCodeMakesThemAFriendOnBothSides()
        {
            Account bea = f.OtherAccount("Bea");

            user.AddUserFromFriendCode(bea.FriendCode);
            // Waits on the server side only; the client checks after it assume the client's friend
            // and party data are up to date by then.
            f.Pump(() => f.OwnAccount().Friends.Contains(bea.PixID));

            bool Found;
            ConnectedPlayer friend = user.connectedPlayers.GetConnectedPlayerByID(SocialType.FriendCode, bea.FriendCode, out Found);
            Assert.True(Found);
            Assert.Equal("Bea", friend.socialdata.PrimaryDisplayName);
            Assert.True(user.Partylists.GetThisParty(PartyType.FriendsList, out Found).HasThisUser(bea.PixID));
        }

        [Fact]
        public void AnUnknownFriendCodeIsReportedAsNotFound()
        {
            // Clears any earlier result of this type, so the Pump below waits for this request's
            // answer only.
            SocialLayerFixture.TakeResult(CurrentServerRequestType.GettingFriendByFriendCode);
            user.AddUserFromFriendCode("NOSUCHCODE");
            f.Pump(() => ServerRequestPublicStatue.serversresults.Any(e => e.serverrequesttype == CurrentServerRequestType.GettingFriendByFriendCode));

            Assert.Equal(ServerCommunicationErrorType.NotFound, SocialLayerFixture.TakeResult(CurrentServerRequestType.GettingFriendByFriendCode).error);
        }

        [Fact]
        public void TheFriendListComesFromTheServerAndAFriendCanBeRemoved()
        {
            Account cody = f.OtherAccount("Cody");
            lock (f.Server.State)
            {
                // The friendship is written straight into server state, so only the friend-list
                // fetch can bring it to the client.
                f.OwnAccount().Friends.Add(cody.PixID);
            }

            ServerQueryManager.GetFriendsList();
            bool HasParty = false;
            f.Pump(() => { PartyList party = user.Partylists.GetThisParty(PartyType.FriendsList, out HasParty); return HasParty && party.HasThisUser(cody.PixID); });

            bool Removed;
            // The last argument true is passed here together with the wait below for one message
            // in the removed friend's inbox.
            user.RemoveFriendByUID(cody.PixID, PartyType.FriendsList, out Removed, true);
            // Both halves must hold: the friend gone from the server list and exactly one message
            // delivered to them.
            f.Pump(() => !f.OwnAccount().Friends.Contains(cody.PixID) && cody.Inbox.Count == 1);
            Assert.True(Removed);
            Assert.Equal(GenericPixBoxBaseMessageType.RemoteUserDeletedFriendFromFriendsList.ToString(), cody.Inbox[0].PT);
        }

        [Fact]
        public void APartyIsCreatedRenamedFoundBrowsedAndLeft()
        {
            ServerQueryManager.CreateParty(PartyType.DIF_Clan, "Reef");
            f.Pump(() => ServerRequestPublicStatue.serversresults.Any(e => e.serverrequesttype == CurrentServerRequestType.CreateParty));
            // The ClanID from the create result is needed for the find request and for the browse
            // check.
            ServerResultsEntry created = SocialLayerFixture.TakeResult(CurrentServerRequestType.CreateParty);
            Assert.Equal(ServerCommunicationErrorType.SUCCESS, created.error);

            // Four requests go out with no frames between them; only the last, ExitParty, is
            // waited for, and the other results are expected to be in by then.
            ServerQueryManager.RenameParty(PartyType.DIF_Clan, "Deep Reef");
            ServerQueryManager.FindParty(PartyType.DIF_Clan, created.ClanID);
            ServerQueryManager.BrowseParties(10);
            ServerQueryManager.LeaveParty(PartyType.DIF_Clan);
            f.Pump(() => ServerRequestPublicStatue.serversresults.Any(e => e.serverrequesttype == CurrentServerRequestType.ExitParty));

            Assert.Equal(ServerCommunicationErrorType.SUCCESS, SocialLayerFixture.TakeResult(CurrentServerRequestType.ChangePartyName).error);
            ServerResultsEntry found = SocialLayerFixture.TakeResult(CurrentServerRequestType.FindPartyById);
            Assert.Equal("Deep Reef", found.ClanName);
            // Checked with Contains, not TakeResult, so browse entries stay in the shared results
            // list.
            Assert.Contains(ServerRequestPublicStatue.serversresults, e => e.serverrequesttype == CurrentServerRequestType.GettingPartyList && e.ClanID == created.ClanID);
            Assert.Equal(ServerCommunicationErrorType.SUCCESS, SocialLayerFixture.TakeResult(CurrentServerRequestType.ExitParty).error);
            bool HasClan;
            user.Partylists.GetThisParty(PartyType.DIF_Clan, out HasClan);
            // After leaving, the client holds no clan party at all.
            Assert.False(HasClan);
        }

        [Fact]
        public void ALeaderPromotesAndKicksAMemberWhoJoined()
        {
            ServerQueryManager.CreateParty(PartyType.DIF_Clan, "Shoal");
            f.Pump(() => ServerRequestPublicStatue.serversresults.Any(e => e.serverrequesttype == CurrentServerRequestType.CreateParty));
            string clanID = SocialLayerFixture.TakeResult(CurrentServerRequestType.CreateParty).ClanID;

            // A second player joins through a client of their own.
            SpringCommManager other = new SpringCommManager();
            // A second SpringCommManager, with its own login, acts as another client; f.Pump only
            // pumps the singleton.
            other.Connect(Servers.LIVE, new Login() { SubAccID = "DIF|" + Guid.NewGuid(), PIXID = "", ATokenID = "" });
            f.Pump(() => other.ConnectedToServer);
            object joined = null;
            other.DoRequest<JoinPartyResponse>(new JoinParty() { t = PartyType.DIF_Clan, c = clanID, p = other.PIXID }, reply => joined = reply, true);
            // The second client is pumped inside the condition, since nothing else runs its
            // frames.
            f.Pump(() => { other.PumpAndDump(); return joined != null; });
            // Party members are held without the id's prepended tag, so the stripped id is the one
            // compared.
            string member = SocialTypes.StripPrepend(other.PIXID);

            ServerQueryManager.GetParty(PartyType.DIF_Clan);
            bool HasClan = false;
            f.Pump(() => { PartyList clan = user.Partylists.GetThisParty(PartyType.DIF_Clan, out HasClan); return HasClan && clan.HasThisUser(member); });
            // Promote and kick go out back to back; the wait is for the kick's result, and the
            // promote's is taken from the list afterwards.
            ServerQueryManager.SetPartyUserRole(PartyType.DIF_Clan, member, PartyUserRole.Leader);
            ServerQueryManager.KickFromParty(PartyType.DIF_Clan, member);
            f.Pump(() => ServerRequestPublicStatue.serversresults.Any(e => e.serverrequesttype == CurrentServerRequestType.KickPartyUser));

            Assert.Equal(ServerCommunicationErrorType.SUCCESS, SocialLayerFixture.TakeResult(CurrentServerRequestType.PromotePartyUser).error);
            Assert.Equal(ServerCommunicationErrorType.SUCCESS, SocialLayerFixture.TakeResult(CurrentServerRequestType.KickPartyUser).error);
            Assert.False(user.Partylists.GetThisParty(PartyType.DIF_Clan, out HasClan).HasThisUser(member));
            // The clan is left at the end, so later party tests start with the player in no clan.
            ServerQueryManager.LeaveParty(PartyType.DIF_Clan);
            f.Pump(() => ServerRequestPublicStatue.serversresults.Any(e => e.serverrequesttype == CurrentServerRequestType.ExitParty));
            SocialLayerFixture.TakeResult(CurrentServerRequestType.ExitParty);
        }

        /// <summary>
        /// Fetches events and returns the first one active now; if none becomes active within ten
        /// seconds, Pump fails the calling test.
        /// </summary>
        UserEvent TodaysEvent()
        {
            ServerQueryManager.GetEvents();
            f.Pump(() => user.userEvents.GetActiveEvents(DateTime.UtcNow).Count > 0);
            return user.userEvents.GetActiveEvents(DateTime.UtcNow)[0];
        }

        [Fact]
        public void MyEventScoreComesBackFromTheLeaderboard()
        {
            UserEvent today = TodaysEvent();
            // The collective score is read before adding, since the server keeps earlier runs'
            // scores for the same event.
            int before = today.GetCollectiveScore();
            user.userEvents.AddScoreTouserEvents(3, today.eventbase.EventUID);
            user.userEvents.SubmitNewScoresToServer(user);
            // A local score of 0 is used as the sign that the added 3 has been sent and taken off
            // the event.
            f.Pump(() => today.GetScore() == 0);

            bool Started;
            f.Social.GetMyScoreFromServer(today.eventbase.EventUID, out Started, 0);
            // Waits until a leaderboard entry for the event exists for this player.
            f.Pump(() => user.livestats.GetMyScoreFromThisLeaderBoard(user, today.eventbase.EventUID, false) != null);

            // The event adds scores up: the board holds all this player has scored, the 3 among it.
            Assert.Equal(before + 3, today.GetCollectiveScore());
            Assert.Equal(today.GetCollectiveScore(), user.livestats.GetMyScoreFromThisLeaderBoard(user, today.eventbase.EventUID, false).Score);
        }

        int ServerScore(UserEvent inEvent)
        {
            bool HasPix;
            lock (f.Server.State)
            {
                // 0 when the server has no scores for the event or none for this player, so a
                // first run reads 0 before and 2 after, for example.
                return f.Server.State.EventScores.TryGetValue(inEvent.eventbase.EventUID, out var scores) && scores.TryGetValue(user.GetPixUID(out HasPix), out var entry) ? entry.Score : 0;
            }
        }

        [Fact]
        public void ScoresForTwoEventsBothReachTheServer()
        {
            UserEvent today = TodaysEvent();
            // Any event other than today's, so the two scores go under different event ids.
            UserEvent other = user.userEvents.GetAllEvents().First(e => e != today);
            int todayBefore = ServerScore(today), otherBefore = ServerScore(other);
            user.userEvents.AddScoreTouserEvents(2, today.eventbase.EventUID);
            user.userEvents.AddScoreTouserEvents(5, other.eventbase.EventUID);
            // Submits again each frame until nothing is pending, as the two events' scores may go
            // out over several frames.
            f.Pump(() => { user.userEvents.SubmitNewScoresToServer(user); return !user.userEvents.StillHasScoresToSubmitToServer(); });

            Assert.Equal(todayBefore + 2, ServerScore(today));
            Assert.Equal(otherBefore + 5, ServerScore(other));
        }

        [Fact]
        public void AnEventsFetchWhoseConnectionDropsBeforeTheEventDetailsEndsAsFailed()
        {
            // A first fetch: the server offers event ids, and the connection drops once they are in.
            global::BrasaVel.ServerQuery.Events.GetEventsManager.DoTryToGetEvents(-1);
            Stopwatch watch = Stopwatch.StartNew();
            // Waits without pumping, so the received replies stay unprocessed, for at most five
            // seconds and with no failure if none arrive.
            while (SpringCommManager.Singleton.RequestPump.RecievedProcessors.Count == 0 && watch.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(5);
            }
            // Dropping the connection here leaves the fetch with event ids but no way to ask for
            // their details.
            SpringCommManager.Singleton.Disconnect();

            // The details cannot be asked for, so the fetch ends instead of waiting for good.
            f.Pump(() => global::BrasaVel.ServerQuery.Events.GetEventsManager.UpdategetEventsManager(user));

            // Logs in again after the drop, so later tests have a live connection; LoginFinished
            // is reset first so the wait below sees the new login.
            AdminCommManager.Singleton.LoginFinished = false;
            AdminCommManager.Singleton.Init(f.Social, Servers.LIVE);
            f.Pump(() => AdminCommManager.Singleton.LoginFinished);
        }

        [Fact]
        public void PixBoxMessagesAreSentAndReceived()
        {
            Account dora = f.OtherAccount("Dora");
            bool HasPix;
            // The sender is given as the tagged id, while the client's received message and the
            // check below use the plain PixID.
            PixPackage gift = new PixPackage() { SID = dora.TaggedID, PPID = Guid.NewGuid().ToString(), PT = GenericPixBoxBaseMessageType.GiftPack_GameSpecific.ToString(), PLOH = "Gift", PLO = "100 GOLD" };
            lock (f.Server.State)
            {
                // Placed straight into the server inbox, so only CheckPixBox can bring it to the
                // client.
                f.OwnAccount().Inbox.Add(gift);
            }

            ServerQueryManager.CheckPixBox();
            f.Pump(() => user.pixmessages.retrievedmessages.Any(m => m.MessageUID == gift.PPID));
            LocalRecievedPixMessage received = user.pixmessages.retrievedmessages.First(m => m.MessageUID == gift.PPID);
            Assert.Equal(dora.PixID, received.SenderSelvanexUID);

            SendableMessageFromClient reply = new SendableMessageFromClient();
            reply.ConstructAsGiftPackRccieved(received, user, "100 GOLD RECIEVED");
            f.Social.pixBoxManager.SendMessage(reply, user);
            f.Pump(() => dora.Inbox.Count == 1);
            // The reply's sender must be this player's Pix UID once its tag is stripped.
            Assert.Equal(user.GetPixUID(out HasPix), SocialTypes.StripPrepend(dora.Inbox[0].SID));

            // Marks the gift consumed; the next CheckPixBox is expected to remove it from the
            // server inbox.
            user.pixmessages.SetMessageToConsume(received.MessageUID, ref user.ThisUserWantsToSave);
            ServerQueryManager.CheckPixBox();
            f.Pump(() => !f.OwnAccount().Inbox.Any(m => m.PPID == gift.PPID));
        }

        [Fact]
        public void AMessageQueuedThenSavedAndLoadedIsStillSent()
        {
            Account eve = f.OtherAccount("Eve");
            bool Success;
            SendableMessageFromClient message = new SendableMessageFromClient();
            message.ConstructAsFriendRemoved(user, eve.PixID, out Success);
            Assert.True(Success);

            // Saved before a frame could send it, as when the game closes straight after, and loaded on the next start.
            f.Social.pixBoxManager.SendMessage(message, user);
            // The message is only queued here; saving and loading before any frame runs checks
            // that the queue is part of the save.
            SEngine.Writer writer = new SEngine.Writer("pendingmessages", true);
            f.Social.SaveSocialManager(writer);
            SEngine.Reader reader = new SEngine.Reader();
            // Writes the save out as a string and reads it back, as the next start would.
            reader.FromString(writer.PrepareAndGetDataToWrite(0));
            f.Social.LoadSocialManager(reader, false);

            f.Pump(() => eve.Inbox.Count == 1);
            Assert.Equal(GenericPixBoxBaseMessageType.RemoteUserDeletedFriendFromFriendsList.ToString(), eve.Inbox[0].PT);
            // After sending, the queue must be empty, so the load didn't keep a second copy to
            // send.
            f.Pump(() => user.pendingsandablemessages.GetTotalMessagesWaitingToSend() == 0);
        }

        [Fact]
        public void CloudSaveIsMissingThenSavedAndLoaded()
        {
            bool HasPix, Sent;
            string pix = user.GetPixUID(out HasPix);

            // Nothing is saved yet for this new account, so the load is expected to end FAILED.
            CloudSaveManager.TryToLoadFromCloudSave(SocialType.Selvanex, out Sent, pix);
            f.Pump(() => CloudSaveManager.cloudesavestate != CloudSaveState.WAITING);
            Assert.Equal(CloudSaveState.FAILED, CloudSaveManager.cloudesavestate);

            CloudSaveManager.TryToSaveToCloud(SocialType.Selvanex, out Sent, pix, "SAVE-DATA-1", "");
            // Waits for the save to leave NOTHINGHAPPENEDYET, where the loads wait for their
            // request to leave WAITING.
            f.Pump(() => CloudSaveManager.cloudesavestate != CloudSaveState.NOTHINGHAPPENEDYET);
            Assert.Equal(CloudSaveState.SUCCESS, CloudSaveManager.cloudesavestate);

            CloudSaveManager.TryToLoadFromCloudSave(SocialType.Selvanex, out Sent, pix);
            f.Pump(() => CloudSaveManager.cloudesavestate != CloudSaveState.WAITING);
            // A load with data present ends COMPARECLOUD, with the loaded text in
            // LastLoadedCLoudSave.
            Assert.Equal(CloudSaveState.COMPARECLOUD, CloudSaveManager.cloudesavestate);
            Assert.Equal("SAVE-DATA-1", CloudSaveManager.LastLoadedCLoudSave);
        }

        [Fact]
        public void AchievementProgressUnlocksOnGooglePlayAtOne()
        {
            // Index 1 in the calls below refers to the second id, "ACHIEVEMENT_ID_01".
            f.Social.InitializeGoogePlay(new List<string>() { "ACHIEVEMENT_ID_00", "ACHIEVEMENT_ID_01" }, new List<string>() { "LEADERBOARD_00" });
            f.SignInToGooglePlay();

            // Progress 0.5 must not unlock; the check runs straight after the call, with no frame
            // between.
            f.Social.Achievements.AchievementProgressMade(1, 0.5f, SocialType.GooglePlayServices);
            Assert.DoesNotContain("ACHIEVEMENT_ID_01", GooglePlayServicesManager.instance.UnlockedAchievements);
            f.Social.Achievements.AchievementProgressMade(1, 1f, SocialType.GooglePlayServices);
            // Progress 1 unlocks at once, again with no pumping.
            Assert.Contains("ACHIEVEMENT_ID_01", GooglePlayServicesManager.instance.UnlockedAchievements);
        }

        [Fact]
        public void ShareWaitsForTheScreenShotOfTheNextFrame()
        {
            f.Social.TakeScreenShotAndShare(ShareTarget.GeneralShare);
            // One update after the request leaves the shot being taken; sharing waits for the next
            // frame's shot.
            f.Social.UpdateSocialManager();

            Assert.Equal(ScreenShotState.TakingShot, f.Social.screenshotmanager.screenshotstate);
        }
    }
}
