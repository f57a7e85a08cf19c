/*
 * Serialises the social layer's server work through one static slot. Public methods queue a start
 * and an update delegate, either plainly or through QueueOnce by request type. Each frame
 * UpdateServerQuerys first applies answers that have arrived, then polls the running query, and
 * only when none is running and the shared flag is clear does it queue recurring work and start
 * the head of the queue. Answers land in static lists on SocialSereverQueries. ApplyServerParties
 * and ApplyPartyResponses turn them into party and player changes, set the flags the update
 * delegates wait on, and clear the lists. All state is static and shared with the game's own
 * requests.
 */
using System;
using System.Collections.Generic;
using Spring.Comms;
using BrasaVel.Server;
using BrasaVel.Friends;
using BrasaVel.ServerQuery.Events;
using BrasaVel.ServerQuery.Friend;
using BrasaVel.ServerQuery.Party;
using BrasaVel.ServerQuery.PixBoxStuff;
using BrasaVel.ServerQuery.SubAccounts;
using BrasaVel.ServerQuery.SubAccountDelete;
using BrasaVel.ServerQuery.userNames;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// Runs the social layer's server requests one at a time. Callers queue a request; each frame
    /// UpdateServerQuerys starts the next one when the shared request slot is free, and polls the
    /// running one's Update* until its answer has been applied to the user. The slot is shared
    /// with the game's own requests through Get/SetIsRunningServerRequest.
    /// </summary>
    public class ServerQueryManager
    {
        /// <summary>
        /// Sends the request. The answer is picked up later by the matching UpdateQuery.
        /// </summary>
        delegate void StartQuery(UserData user);
        /// <summary>
        /// Polled once a frame and returns true when the query is finished. That true frees the
        /// slot for the next query.
        /// </summary>
        delegate bool UpdateQuery(UserData user);

        class PendingServerQuery
        {
            public CurrentServerRequestType requesttype;
            public StartQuery start;
            public UpdateQuery update;
        }

        /// <summary>
        /// FIFO queue of pending queries. Nothing removes entries except starting them.
        /// </summary>
        static List<PendingServerQuery> queries = new List<PendingServerQuery>();
        /// <summary>
        /// At most one query runs. While it is set, nothing new starts.
        /// </summary>
        static PendingServerQuery runningquery;
        /// <summary>
        /// This class clears the flag only when one of its own queries finishes. If the game sets
        /// it through SetIsRunningServerRequest, queued queries wait until the game clears it.
        /// </summary>
        static bool RunningServerRequest;
        /// <summary>
        /// MinValue makes the first PixBox check due as soon as the recurring queries are first
        /// queued.
        /// </summary>
        static DateTime NextPixBoxCheck = DateTime.MinValue;
        /// <summary>
        /// Set before the fetch is queued and never reset here, so a fetch that fails is not queued
        /// again by QueueRecurringQueries.
        /// </summary>
        static bool FriendsListFetched;

        internal static SocialSereverQueries serverqueries = new SocialSereverQueries();
        static GetOwnFriendCodeManager friendcodemanager = new GetOwnFriendCodeManager();

        public static bool IsRunningServerRequest
        {
            get { return RunningServerRequest; }
        }

        public static bool GetIsRunningServerRequest()
        {
            return RunningServerRequest;
        }

        public static void SetIsRunningServerRequest(bool IsRunning)
        {
            RunningServerRequest = IsRunning;
        }

        /// <summary>
        /// Looks at both the running query and the pending queue. QueueOnce relies on this to avoid
        /// duplicates.
        /// </summary>
        public static bool IsQueuedOrRunning(CurrentServerRequestType requesttype)
        {
            if (runningquery != null && runningquery.requesttype == requesttype)
            {
                return true;
            }
            for (int i = 0; i < queries.Count; i++)
            {
                if (queries[i].requesttype == requesttype)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds duplicates freely. It is used where each call carries its own parameters, such as a
        /// score page or a friend code.
        /// </summary>
        static void Queue(CurrentServerRequestType requesttype, StartQuery start, UpdateQuery update)
        {
            queries.Add(new PendingServerQuery() { requesttype = requesttype, start = start, update = update });
        }

        static void QueueOnce(CurrentServerRequestType requesttype, StartQuery start, UpdateQuery update)
        {
            if (!IsQueuedOrRunning(requesttype))
            {
                Queue(requesttype, start, update);
            }
        }

        /// <summary>
        /// True only when a comms manager exists and reports a server connection.
        /// </summary>
        static bool IsLoggedIn()
        {
            return SocialManagerMain.commsManager != null && SocialManagerMain.commsManager.ConnectedToServer;
        }

        /// <summary>
        /// Called once a frame (SocialManagerMain.UpdateSocialManager), on the game thread.
        /// </summary>
        public static void UpdateServerQuerys(UserData user)
        {
            // These steps run every frame before the slot check, so answers are applied even while
            // a query runs. ApplyPartyResponses runs before the running query's update.
            // WaitForPartyAnswer can therefore see the list cleared and PartyAnswered set in the
            // same frame.
            GhostedPixIdHandler.HandleGhostedPixId(user);
            SocialSereverQueries.ScrubNames(user.connectedPlayers, user.socialpaircontainer, user);
            ApplyServerParties(user);
            ApplyPartyResponses(user);

            if (runningquery != null)
            {
                // After a finished query the method returns, so the next queued query starts on a
                // later frame at the earliest.
                if (runningquery.update(user))
                {
                    runningquery = null;
                    RunningServerRequest = false;
                }
                return;
            }

            // While logged out, or while the game holds the slot, queries stay queued and none is
            // dropped.
            if (RunningServerRequest || !IsLoggedIn())
            {
                return;
            }

            // Recurring work is queued only when the slot is free. It lands behind whatever
            // callers have already queued.
            QueueRecurringQueries(user);

            if (queries.Count > 0)
            {
                // The slot is marked busy before start runs, so anything start does is already
                // treated as the running request.
                runningquery = queries[0];
                queries.RemoveAt(0);
                RunningServerRequest = true;
                runningquery.start(user);
            }
        }

        /// <summary>
        /// What the user's state asks for by itself: a display name not yet on the server, the
        /// friend list once a session, messages waiting to be sent, and the PixBox every
        /// mPixBoxCheckTime milliseconds.
        /// </summary>
        static void QueueRecurringQueries(UserData user)
        {
            // No recurring query is queued until the user has a Selvanex id.
            bool HasPix;
            user.GetPixUID(out HasPix);
            if (!HasPix)
            {
                return;
            }
            if (!user.socialpaircontainer.DisplayNameHasBeenUploadedToServer && !string.IsNullOrEmpty(user.socialpaircontainer.PrimaryDisplayName))
            {
                // UploadDisplayName uses QueueOnce, so the repeated calls made each frame while
                // the upload flag is false do not stack up.
                UploadDisplayName();
            }
            if (!FriendsListFetched)
            {
                // The flag is set before queuing, so the friend list is requested once even if the
                // request fails.
                FriendsListFetched = true;
                GetFriendsList();
            }
            if (SocialManagerMain.UsingPixBox)
            {
                if (user.pendingsandablemessages.GetTotalMessagesWaitingToSend() > 0)
                {
                    // Each query sends only the first waiting message. While messages remain, a
                    // new one is queued on a later free frame.
                    QueueOnce(CurrentServerRequestType.SendingMessageToOtherUser,
                        u => SendMessageUpdater.DoSendMessageToOtherUser(u.pendingsandablemessages.messages[0]),
                        SendMessageUpdater.UpsateSendingMessageToServer);
                }
                if (DateTime.UtcNow >= NextPixBoxCheck)
                {
                    // The next check is scheduled when this one is queued, not when it is
                    // answered. mPixBoxCheckTime is in milliseconds; for example, 30000 means no
                    // new check for 30 seconds. If a check is still pending, QueueOnce adds
                    // nothing but the timer still moves forward.
                    NextPixBoxCheck = DateTime.UtcNow.AddMilliseconds(SocialManagerMain.commsManager.mPixBoxCheckTime);
                    CheckPixBox();
                }
            }
        }

        #region Account
        /// <summary>
        /// Links the user's account of this type to the player's account on the server.
        /// </summary>
        public static void RegisterSubAccount(SocialType socialtype)
        {
            // Not deduplicated, so each call makes its own query. When the user has no account of
            // this type, a result with Unassigned_None is added without any server call. A missing
            // Selvanex id is sent as an empty string.
            Queue(CurrentServerRequestType.RegisteringSubAccount, user =>
            {
                bool HasIt, HasPix;
                SocialPair pair = user.GetThisSocialPair(socialtype, out HasIt);
                string pix = user.GetPixUID(out HasPix);
                if (!HasIt)
                {
                    SubAccountRegistration.AddResult(new SubAccountServerResponse() { error = ServerRequestErrorType.Unassigned_None });
                    return;
                }
                SocialSereverQueries.ServerCall_RegisterSubAccount(socialtype, pair.UID, pair.GetAccessToken(), HasPix ? pix : "");
            }, SubAccountRegistration.UpdateSubAccountRegistration);
        }

        /// <summary>
        /// Resets the ghost retry counter and flags the handler. The next frame's
        /// HandleGhostedPixId call, at the top of UpdateServerQuerys, picks this up.
        /// </summary>
        public static void AccountResolved()
        {
            AccountConflict.AccountConflictStatus.GhostRetryCounter = 0;
            GhostedPixIdHandler.HandleNow = true;
        }

        internal static void RefreshDisplayNameAndFriendCode(string NewPixID)
        {
            // The conflict status is rechecked after every poll of this query, whether or not the
            // query is done.
            Queue(CurrentServerRequestType.GettingOwnDisplayName, user => GetOwnDisplayName.DoGetOwnDisplayNameRequest(NewPixID), user =>
            {
                bool done = GetOwnDisplayName.UpdateGetOwnDisplayName(user);
                AccountConflict.AccountConflictStatus.CheckRefreshFinished();
                return done;
            });
            // Queued after the display-name query, so with an empty queue it runs after that one
            // finishes.
            GetOwnFriendCode(true);
        }
        #endregion

        #region Names and friend codes
        public static void UploadDisplayName()
        {
            QueueOnce(CurrentServerRequestType.SettingDisplayName, user =>
            {
                bool HasPix;
                string pix = user.GetPixUID(out HasPix);
                SetDisplayName.DoDisplayNameRequest(new PlayerDisplayName(user.socialpaircontainer.PrimaryDisplayName, pix));
            }, SetDisplayName.UpdateSetDisplayName);
        }

        public static void GetOwnFriendCode(bool ForConflictRefresh)
        {
            QueueOnce(CurrentServerRequestType.GettingOwnFriendCode, user => friendcodemanager.GetOwnFriendCode(user, ForConflictRefresh), user =>
            {
                bool HasPix;
                user.GetPixUID(out HasPix);
                // Without a Selvanex id the query counts as finished at once, without polling the
                // friend-code manager.
                bool done = !HasPix || friendcodemanager.UpdateGetOwnFriendCodeManager(user);
                AccountConflict.AccountConflictStatus.CheckRefreshFinished();
                return done;
            });
        }

        public static void AddUserFromFriendCode(string FriendCode)
        {
            // Only a friend-code lookup that ends with SUCCESS queues UploadFriendsList, which
            // runs after this query.
            Queue(CurrentServerRequestType.GettingFriendByFriendCode, user => SocialSereverQueries.GetFriendWithFriendCode(FriendCode), user =>
            {
                bool done = ServerFriends.UpdateGettingFriendFromCode(user);
                if (done && ServerFriends.FriendCodeError == ServerCommunicationErrorType.SUCCESS)
                {
                    UploadFriendsList();
                }
                return done;
            });
        }
        #endregion

        #region Friends
        /// <summary>
        /// Fetches the friend list kept on the server into the FriendsList party.
        /// </summary>
        public static void GetFriendsList()
        {
            // FriendsListAnswered is cleared when the request starts. ApplyServerParties sets it
            // for any returned party holder, even an error, so the query always ends once an
            // answer arrives.
            QueueOnce(CurrentServerRequestType.GettingFriendsList, user =>
            {
                FriendsListAnswered = false;
                bool HasPix;
                SocialSereverQueries.GetFriendList(user.GetPixUID(out HasPix));
            }, user => FriendsListAnswered);
        }

        /// <summary>
        /// Set by ApplyServerParties and read by the GetFriendsList update delegate.
        /// </summary>
        static bool FriendsListAnswered;

        /// <summary>
        /// Set when the upload's response callback runs, or at start when logged out. The
        /// UploadFriendsList update delegate waits on it.
        /// </summary>
        static bool FriendsListUploaded;

        /// <summary>
        /// Sends the FriendsList party's members to the server.
        /// </summary>
        public static void UploadFriendsList()
        {
            QueueOnce(CurrentServerRequestType.GettingPartyList, user =>
            {
                FriendsListUploaded = false;
                List<string> members = new List<string>();
                bool HasParty;
                PartyList friends = user.Partylists.GetThisParty(PartyType.FriendsList, out HasParty);
                for (int i = 0; HasParty && i < friends.partypeople.Count; i++)
                {
                    // Each member id is prefixed with the Selvanex type through PrependReturn. Ids
                    // coming back in party responses are stripped with StripPrepend.
                    members.Add(SocialTypes.PrependReturn(SocialType.Selvanex, friends.partypeople[i].SelvanexUID));
                }
                // When logged out at start time, the query ends at once without sending anything.
                if (!IsLoggedIn())
                {
                    FriendsListUploaded = true;
                    return;
                }
                // The callback sets the flag for any response, so the query ends whether the
                // server accepted the list or not.
                new DoAddOrUpdatePartyRequest(resp => FriendsListUploaded = true, new AddOrUpdateParty() { t = (int)PartyType.FriendsList, m = members });
            }, user => FriendsListUploaded);
        }

        internal static void GetSelvanexUIDOfPlatformFriend(SocialPair pair, bool IsAddingFriendToFriendsList)
        {
            // Not deduplicated. When a lookup meant for adding a friend finishes, the friend list
            // is uploaded afterwards.
            Queue(CurrentServerRequestType.GettingFreindSelvanexUID, user => FriendPendingPixonas.DoRequestForFriendSelvanexID(pair, IsAddingFriendToFriendsList), user =>
            {
                bool done = FriendPendingPixonas.UpdateFriendPendingPixonas(user);
                if (done && IsAddingFriendToFriendsList)
                {
                    UploadFriendsList();
                }
                return done;
            });
        }

        /// <summary>
        /// The friend list from the server becomes the FriendsList party; names fill the connected
        /// players.
        /// </summary>
        static void ApplyServerParties(UserData user)
        {
            // Every holder, even an error, marks the friend-list fetch as answered. Only a
            // successful holder with a UID list changes local data. The list is cleared at the
            // end, so each holder is applied exactly once.
            for (int p = 0; p < SocialSereverQueries.serverreturnedparties.Count; p++)
            {
                ServerReturendPartyHolder holder = SocialSereverQueries.serverreturnedparties[p];
                FriendsListAnswered = true;
                if (holder.error != ServerRequestErrorType.NoError_EverythingIsGreat || holder.SelvanexUIDs == null)
                {
                    continue;
                }
                List<int> roles = new List<int>();
                for (int i = 0; i < holder.SelvanexUIDs.Count; i++)
                {
                    string name = holder.DisplayNames != null && i < holder.DisplayNames.Count ? holder.DisplayNames[i] : "";
                    // Each server friend is merged into, or added as, a connected player with a
                    // Selvanex account and the server's display name. An empty name is used when
                    // no name exists at that index.
                    user.connectedPlayers.AddNewPlayerConnection(new List<SocialPair>() { new SocialPair(SocialType.Selvanex, holder.SelvanexUIDs[i], name, "") }, ref user.ThisUserWantsToSave, user, false);
                    roles.Add((int)PartyUserRole.Member);
                }
                // The party of the holder's type is replaced wholesale, so friends missing from
                // the server's list disappear locally. Every member gets the Member role, and the
                // clan id and name are left empty.
                user.Partylists.SetPartyFromServer(holder.partyType, "", "", holder.SelvanexUIDs, roles);
                ServerRequestPublicStatue.serversresults.Add(new ServerResultsEntry(CurrentServerRequestType.GettingFriendsList, ServerCommunicationErrorType.SUCCESS));
            }
            SocialSereverQueries.serverreturnedparties.Clear();
        }
        #endregion

        #region PixBox
        /// <summary>
        /// Fetches the PixBox, asking the server to delete the messages the game has read.
        /// </summary>
        public static void CheckPixBox()
        {
            QueueOnce(CurrentServerRequestType.GettingMessagesFroPixBox, user =>
            {
                bool HasPix;
                string pix = user.GetPixUID(out HasPix);
                // MessagesToConsume is copied, so later changes to it do not alter the list sent
                // with this request.
                serverqueries.TryToGetPixBoxMessages(pix, new List<string>(user.pixmessages.MessagesToConsume));
            }, PixBoxRequestManager.UpdatePixBoxRequestManager);
        }
        #endregion

        #region Events and leaderboards
        public static void SubmitEventScores(List<EventScoreInfo> ScoresToSubmit, UserData user)
        {
            // CheckScoresToSubmit is told whether a submission is already queued or running,
            // before QueueOnce possibly adds a new one.
            EventScoreHandler.CheckScoresToSubmit(ScoresToSubmit, IsQueuedOrRunning(CurrentServerRequestType.SubmittingEventScore));
            QueueOnce(CurrentServerRequestType.SubmittingEventScore, EventScoreHandler.SubmitScoresNow, EventScoreHandler.UpdateEventScoreHandler);
        }

        public static void GetEvents()
        {
            QueueOnce(CurrentServerRequestType.GettingEvents, user => GetEventsManager.DoTryToGetEvents(user.userEvents.LastEventIndexGet), GetEventsManager.UpdategetEventsManager);
        }

        /// <summary>
        /// One page of an event leaderboard; the rows arrive in user.livestats.
        /// </summary>
        internal static void GetScores(string LeaderBoardUID, List<string> PixIDsOrClanIDs, bool IsGettingByPixID, int GetAbove, int GetBelow, int ForceGetThisRank)
        {
            // Not deduplicated, so each page request is its own query with its own parameters.
            Queue(CurrentServerRequestType.GettingScoresFromServer,
                user => EventScoreHandler.GetScoreNow(LeaderBoardUID, PixIDsOrClanIDs, IsGettingByPixID, GetAbove, GetBelow, ForceGetThisRank),
                EventScoreHandler.UpdateGetScores);
        }
        #endregion

        #region Parties
        static string OwnPix(UserData user)
        {
            bool HasPix;
            return user.GetPixUID(out HasPix);
        }

        static string PartyID(UserData user, PartyType partytype)
        {
            bool HasParty;
            PartyList party = user.Partylists.GetThisParty(partytype, out HasParty);
            // Empty ClanID when the user has no party of this type.
            return HasParty ? party.GetClanDescriptor().ClanID : "";
        }

        static UpdateQuery WaitForPartyAnswer()
        {
            // Done only when at least one party answer has been applied since this query started
            // and no unapplied answers remain.
            return user => SocialSereverQueries.partyresponses.Count == 0 && PartyAnswered;
        }

        static bool PartyAnswered;

        static void QueuePartyQuery(CurrentServerRequestType requesttype, StartQuery start)
        {
            // PartyAnswered is cleared at start, so an answer applied before this query began
            // cannot end it.
            Queue(requesttype, user => { PartyAnswered = false; start(user); }, WaitForPartyAnswer());
        }

        public static void CreateParty(PartyType partytype, string PartyName)
        {
            QueuePartyQuery(CurrentServerRequestType.CreateParty, user => SocialSereverQueries.ServerCall_CreateParty(new CreatePartyRequest(partytype, PartyName), OwnPix(user)));
        }

        public static void JoinParty(PartyType partytype, string PartyID)
        {
            QueuePartyQuery(CurrentServerRequestType.JoinParty, user => SocialSereverQueries.ServerCall_JoinParty(new JoinPartyRequest(partytype, PartyID), OwnPix(user)));
        }

        public static void LeaveParty(PartyType partytype)
        {
            QueuePartyQuery(CurrentServerRequestType.ExitParty, user => SocialSereverQueries.ServerCall_ExitParty(new ExitPartyRequest(partytype, PartyID(user, partytype)), OwnPix(user)));
        }

        public static void KickFromParty(PartyType partytype, string MemberSelvanexUID)
        {
            QueuePartyQuery(CurrentServerRequestType.KickPartyUser, user => SocialSereverQueries.ServerCall_KickUserFromParty(new KickUserRequest(partytype, PartyID(user, partytype), MemberSelvanexUID), OwnPix(user)));
        }

        /// <summary>
        /// Leader promotes, Member demotes.
        /// </summary>
        public static void SetPartyUserRole(PartyType partytype, string MemberSelvanexUID, PartyUserRole role)
        {
            // Any role other than Leader is sent under the demote request type.
            QueuePartyQuery(role == PartyUserRole.Leader ? CurrentServerRequestType.PromotePartyUser : CurrentServerRequestType.DemotePartyUser,
                user => SocialSereverQueries.ServerCall_UpdateUserRole(new UpdateUserRoleRequest(partytype, PartyID(user, partytype), MemberSelvanexUID, role), OwnPix(user)));
        }

        public static void RenameParty(PartyType partytype, string NewName)
        {
            QueuePartyQuery(CurrentServerRequestType.ChangePartyName, user => SocialSereverQueries.ServerCall_ChangePartyName(new ChangePartyNameRequest(partytype, PartyID(user, partytype), NewName), OwnPix(user)));
        }

        public static void FindParty(PartyType partytype, string PartyID)
        {
            QueuePartyQuery(CurrentServerRequestType.FindPartyById, user => SocialSereverQueries.ServerCall_FindPartyById(new FindPartyByIdRequest(partytype, PartyID), OwnPix(user)));
        }

        public static void GetParty(PartyType partytype)
        {
            QueuePartyQuery(CurrentServerRequestType.GetParty, user => SocialSereverQueries.ServerCall_GetParty(partytype, OwnPix(user), PartyID(user, partytype)));
        }

        public static void BrowseParties(int NumberOfEntries)
        {
            // Unlike the other party calls, this one passes no Selvanex id to the server.
            QueuePartyQuery(CurrentServerRequestType.GettingPartyList, user => SocialSereverQueries.ServerCall_GetListOfParties(NumberOfEntries));
        }

        /// <summary>
        /// A clean transport maps to SUCCESS or NotFound depending on the request's own outcome.
        /// For example, NoError with Success false gives NotFound. Errors not listed here become
        /// UnknownError.
        /// </summary>
        static ServerCommunicationErrorType ToCommunicationError(ServerRequestErrorType error, bool Success)
        {
            if (error == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                return Success ? ServerCommunicationErrorType.SUCCESS : ServerCommunicationErrorType.NotFound;
            }
            if (error == ServerRequestErrorType.NoInternet)
            {
                return ServerCommunicationErrorType.NoInternetConnection;
            }
            if (error == ServerRequestErrorType.ServerTimeOut)
            {
                return ServerCommunicationErrorType.TimeOut;
            }
            return ServerCommunicationErrorType.UnknownError;
        }

        /// <summary>
        /// Clan info is attached to the entry even for failed requests. Callers pass null or 0 when
        /// they have none.
        /// </summary>
        static void AddResult(CurrentServerRequestType requesttype, ServerRequestErrorType error, bool Success, PartyType partytype, string ClanID, string ClanName, int MemberCount)
        {
            ServerResultsEntry entry = new ServerResultsEntry(requesttype, ToCommunicationError(error, Success));
            entry.AddClanInfoRetrieved(partytype, ClanID, ClanName, MemberCount);
            ServerRequestPublicStatue.serversresults.Add(entry);
        }

        /// <summary>
        /// A null list gives an empty list. Each id loses its social-type prefix.
        /// </summary>
        static List<string> StripAll(List<string> ids)
        {
            List<string> stripped = new List<string>();
            for (int i = 0; ids != null && i < ids.Count; i++)
            {
                stripped.Add(SocialTypes.StripPrepend(ids[i]));
            }
            return stripped;
        }

        /// <summary>
        /// Each party answer updates the user's parties and adds a result entry for the screens.
        /// </summary>
        static void ApplyPartyResponses(UserData user)
        {
            for (int r = 0; r < SocialSereverQueries.partyresponses.Count; r++)
            {
                ServerRespondedToPartyRequestBase response = SocialSereverQueries.partyresponses[r];
                // ok covers only the transport. Each response's own Success, Found or Exists
                // further decides whether local data changes.
                bool ok = response.Error == ServerRequestErrorType.NoError_EverythingIsGreat;

                ServerRespondedToCreatePartyRequest create = response as ServerRespondedToCreatePartyRequest;
                ServerRespondedToJoinPartyRequest join = response as ServerRespondedToJoinPartyRequest;
                ServerRespondedToExitPartyRequest exit = response as ServerRespondedToExitPartyRequest;
                ServerRespondedToKickUserFromPartyRequest kick = response as ServerRespondedToKickUserFromPartyRequest;
                ServerRespondedToUpdateUserRoleRequest role = response as ServerRespondedToUpdateUserRoleRequest;
                ServerRespondedToChangePartyNameRequest rename = response as ServerRespondedToChangePartyNameRequest;
                ServerRespondedToSearchPartyByIDRequest search = response as ServerRespondedToSearchPartyByIDRequest;
                ServerRespondedToGetPartyRequest get = response as ServerRespondedToGetPartyRequest;
                ServerRespondedToGetListOfPartyRequest browse = response as ServerRespondedToGetListOfPartyRequest;

                if (create != null)
                {
                    if (ok)
                    {
                        // The creator becomes the party's only member, as Leader, and the result
                        // reports one member on success.
                        user.Partylists.SetPartyFromServer(create.Type, create.ClanID, create.ClanName, new List<string>() { OwnPix(user) }, new List<int>() { (int)PartyUserRole.Leader });
                    }
                    AddResult(CurrentServerRequestType.CreateParty, create.Error, ok, create.Type, create.ClanID, create.ClanName, ok ? 1 : 0);
                }
                else if (join != null)
                {
                    if (ok && join.Success)
                    {
                        user.Partylists.SetPartyFromServer(join.Type, join.ClanID, join.ClanName, StripAll(join.MemberPixIDs), join.MemberRoles);
                    }
                    // The member count comes from the raw response list, so it is reported even
                    // when the join failed.
                    AddResult(CurrentServerRequestType.JoinParty, join.Error, join.Success, join.Type, join.ClanID, join.ClanName, join.MemberPixIDs == null ? 0 : join.MemberPixIDs.Count);
                }
                else if (exit != null)
                {
                    if (ok && exit.Success)
                    {
                        user.Partylists.RemoveParty(exit.PartyType);
                    }
                    AddResult(CurrentServerRequestType.ExitParty, exit.Error, exit.Success, exit.PartyType, null, null, 0);
                }
                else if (kick != null)
                {
                    if (ok && kick.Success)
                    {
                        user.Partylists.RemoveUserFromParty(SocialTypes.StripPrepend(kick.MemberPixId), kick.Type);
                    }
                    AddResult(CurrentServerRequestType.KickPartyUser, kick.Error, kick.Success, kick.Type, kick.PartyId, null, 0);
                }
                else if (role != null)
                {
                    bool HasParty;
                    PartyList party = user.Partylists.GetThisParty(role.Type, out HasParty);
                    // The loop runs only when transport and request both succeeded and the party
                    // exists. It updates every member entry with that id.
                    for (int i = 0; ok && role.Success && HasParty && i < party.partypeople.Count; i++)
                    {
                        if (party.partypeople[i].SelvanexUID == SocialTypes.StripPrepend(role.MemberPixId))
                        {
                            party.partypeople[i].role = role.Role;
                        }
                    }
                    AddResult(role.Role == PartyUserRole.Leader ? CurrentServerRequestType.PromotePartyUser : CurrentServerRequestType.DemotePartyUser, role.Error, role.Success, role.Type, role.PartyId, null, 0);
                }
                else if (rename != null)
                {
                    bool HasParty;
                    PartyList party = user.Partylists.GetThisParty(rename.Type, out HasParty);
                    if (ok && rename.Success && HasParty)
                    {
                        party.GetClanDescriptor().ClanName = rename.PartyName;
                    }
                    AddResult(CurrentServerRequestType.ChangePartyName, rename.Error, rename.Success, rename.Type, null, rename.PartyName, 0);
                }
                else if (search != null)
                {
                    AddResult(CurrentServerRequestType.FindPartyById, search.Error, search.Exists, search.Type, search.ClanID, search.ClanName, search.MemberCount);
                }
                else if (get != null)
                {
                    if (ok && get.Found)
                    {
                        user.Partylists.SetPartyFromServer(get.Type, get.ClanID, get.ClanName, StripAll(get.MemberPixIDs), get.MemberRoles);
                    }
                    AddResult(CurrentServerRequestType.GetParty, get.Error, get.Found, get.Type, get.ClanID, get.ClanName, get.MemberPixIDs == null ? 0 : get.MemberPixIDs.Count);
                }
                else if (browse != null)
                {
                    for (int i = 0; ok && browse.ClanIDs != null && i < browse.ClanIDs.Count; i++)
                    {
                        // One result per returned clan, always typed DIF_Clan. Names and member
                        // counts are matched by index, defaulting to empty and 0.
                        AddResult(CurrentServerRequestType.GettingPartyList, browse.Error, true, PartyType.DIF_Clan, browse.ClanIDs[i],
                            browse.ClanNames != null && i < browse.ClanNames.Count ? browse.ClanNames[i] : "",
                            browse.MemberCounts != null && i < browse.MemberCounts.Count ? browse.MemberCounts[i] : 0);
                    }
                    // A failure gives one result without clan info. A successful browse with no
                    // clans gives no result at all.
                    if (!ok)
                    {
                        AddResult(CurrentServerRequestType.GettingPartyList, browse.Error, false, PartyType.DIF_Clan, null, null, 0);
                    }
                }
                // Every response, failed or not, marks the user for saving and sets PartyAnswered,
                // which ends the running party query.
                user.ThisUserWantsToSave = true;
                PartyAnswered = true;
            }
            // Cleared only after all responses are applied, so WaitForPartyAnswer sees an empty
            // list in the same frame.
            SocialSereverQueries.partyresponses.Clear();
        }
        #endregion
    }
}
