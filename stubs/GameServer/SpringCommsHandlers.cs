// Stands in for the game server's handling of the request types Spring.Comms (009) declares:
// session, login, ids, PixBox, server time, game events and leaderboards, purchase checks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Spring.Comms;
using Spring.Comms.Core.GameEvents;
using Spring.Comms.Errors;
using Spring.Comms.Request;
using Spring.Comms.Response;

namespace GameServer
{
    /// <summary>
    /// Register installs the Spring.Comms request handlers on the server. Session hands out the
    /// public half of one RSA key pair, and SessionFinalize decrypts the client key with it
    /// (OAEP-SHA256) and opens the session. Login needs that open session and sets LoggedInPix,
    /// which many later handlers read as the caller's account. PixBox sends copy each package into
    /// the recipients' inboxes and the sender's outbox through Deliver. Game events are numbered in
    /// days from 2000-01-01: on day 9000, a request with PVER 8990 gets the ids for days 8999, 9000
    /// and 9001, and LATESTVER 9001.
    /// </summary>
    public static class SpringCommsHandlers
    {
        public static void Register(StandInServer server)
        {
            ServerState state = server.State;
            // One throw-away key pair for every session of this server.
            RSA sessionRsa = RSA.Create(2048);

            server.Handle<Session>((connection, request) =>
            {
                connection.SessionRsa = sessionRsa;
                connection.SessionKey = request.SCOMMKEY;
                RSAParameters key = connection.SessionRsa.ExportParameters(false);
                return new SessionResponse() { SEX = Convert.ToBase64String(key.Exponent), SMO = Convert.ToBase64String(key.Modulus) };
            }, true);

            server.Handle<SessionFinalizeRequest>((connection, request) =>
            {
                if (connection.SessionRsa == null || request.SCOMMKEY != connection.SessionKey)
                {
                    return new SessionFinalizeResponse() { SUCCED = false };
                }
                try
                {
                    connection.ClientKey = Encoding.UTF8.GetString(connection.SessionRsa.Decrypt(Convert.FromBase64String(request.CSPK), RSAEncryptionPadding.OaepSHA256));
                }
                catch (CryptographicException)
                {
                    return new SessionFinalizeResponse() { SUCCED = false };
                }
                connection.SessionOpen = true;
                return new SessionFinalizeResponse() { SUCCED = true };
            }, true);

            // A known account needs its token; no account id finds the account of SubAccID, else
            // makes a new one (NEW) and binds SubAccID to it.
            server.Handle<Login>((connection, request) =>
            {
                if (!connection.SessionOpen)
                {
                    return StandInServer.Error("NO SESSION");
                }
                bool isNew = false;
                Account account;
                if (!string.IsNullOrEmpty(request.PIXID))
                {
                    account = state.Find(request.PIXID);
                    if (account == null)
                    {
                        return StandInServer.Error(LoginError.GAME_PIX_ID_NOT_THERE);
                    }
                    if (account.Token != request.ATokenID)
                    {
                        return StandInServer.Error(LoginError.PIX_ACCES_TOKEN_WRONG);
                    }
                }
                else
                {
                    account = state.FindBySubAccount(request.SubAccID);
                    if (account == null)
                    {
                        account = state.CreateAccount();
                        isNew = true;
                    }
                }
                state.BindSubAccount(request.SubAccID, account);
                connection.LoggedInPix = account.PixID;
                return new LoginResponse() { NEW = isNew, PIXID = account.TaggedID, ATOK = account.Token, SType = request.SType };
            }, true);

            // Binds a sub-account to the logged-in account, or with no account id finds (or makes)
            // the account it belongs to. The reply lists the account and its tagged sub-accounts,
            // each with a token.
            server.Handle<Sub_Login>((connection, request) =>
            {
                Account owner = state.FindBySubAccount(request.SubAccID);
                Account account = null;
                bool isNew = false;
                if (!string.IsNullOrEmpty(request.PIXID))
                {
                    account = state.Find(request.PIXID);
                    if (account == null)
                    {
                        return StandInServer.Error(LoginError.GAME_PIX_ID_NOT_THERE);
                    }
                    if (account.PixID != connection.LoggedInPix)
                    {
                        return StandInServer.Error(LoginError.PIX_ACCES_TOKEN_WRONG);
                    }
                    if (owner != null && owner != account)
                    {
                        return StandInServer.Error(request.SType == SocialType.Facebook ? LoginError.FACEBOOK_PIX_ID_CONFLICT : request.SType == SocialType.GooglePlayServices ? LoginError.GOOGLE_PIX_ID_CONFLICT : LoginError.GAME_PIX_ID_CONFLICT);
                    }
                }
                if (account == null)
                {
                    account = owner;
                }
                if (account == null)
                {
                    account = state.CreateAccount();
                    isNew = true;
                }
                state.BindSubAccount(request.SubAccID, account);
                List<string> ids = new List<string>() { account.TaggedID };
                ids.AddRange(account.SubAccounts.Where(id => id.Contains("|")));
                return new Sub_LoginResponse() { NEW = isNew, PIXID = string.Join(":", ids), ATOK = string.Join(":", ids.Select(id => account.Token)), SType = request.SType };
            });

            server.Handle<GetPixID>((connection, request) =>
            {
                Account account = state.Find(request.PID);
                if (account == null)
                {
                    return StandInServer.Error("NOT FOUND");
                }
                if (account.Token != request.ATokenID)
                {
                    return StandInServer.Error(LoginError.PIX_ACCES_TOKEN_WRONG);
                }
                return new GetPixIDResponse() { PIXID = account.TaggedID, SUBID = account.SubAccounts.FirstOrDefault() ?? "" };
            });

            server.Handle<GetSpecialID>((connection, request) =>
            {
                Account account = state.Find(request.PID);
                if (account == null)
                {
                    return StandInServer.Error("NOT FOUND");
                }
                return new GetSpecialIDResponse() { PIXID = account.TaggedID, SUBID = account.SubAccounts.FirstOrDefault() ?? "" };
            });

            server.Handle<Get_GameRegionVersion>((connection, request) => new Get_GameRegionVersionResponse() { V = "1" });

            server.Handle<AddSAC>((connection, request) =>
            {
                Account account = state.Find(request.PID);
                if (account == null)
                {
                    return StandInServer.Error("NOT FOUND");
                }
                Account owner = state.FindBySubAccount(request.SID);
                if (owner != null && owner != account)
                {
                    return new AddSACRes() { SACRes = SACResponse.SAC_ACCOUNT_USED, PID = owner.TaggedID, Message = "Sub-account belongs to another account" };
                }
                state.BindSubAccount(request.SID, account);
                return new AddSACRes() { SACRes = SACResponse.SAC_SUCCEDED, PID = account.TaggedID, Message = "" };
            });

            server.Handle<GetDateFromServer>((connection, request) => new GetDateFromServer_Response() { DTIME = DateTime.UtcNow }, true);

            // PixBox: a sent package goes into each recipient's inbox and the sender's outbox; the
            // owner confirms what it has read, which removes it. Empty boxes answer a null list.
            server.Handle<CheckPixBoxInbox>((connection, request) =>
            {
                Account account = state.Find(request.PID);
                return account == null ? StandInServer.Error("NOT FOUND") : new CheckPixBoxInboxResponse() { PMSG = NullIfEmpty(account.Inbox) };
            });

            server.Handle<ConfirmPixBoxInbox>((connection, request) =>
            {
                Account account = state.Find(request.PID);
                if (account == null)
                {
                    return StandInServer.Error("NOT FOUND");
                }
                RemovePackages(account.Inbox, request.MSGRec);
                return new ConfirmPixBoxInboxResponse() { SUCCED = true };
            });

            server.Handle<CheckPixBoxOutbox>((connection, request) =>
            {
                Account account = state.Find(request.PID);
                return account == null ? StandInServer.Error("NOT FOUND") : new CheckPixBoxOutboxResponse() { PMSG = NullIfEmpty(account.Outbox) };
            });

            server.Handle<ConfirmPixBoxOutbox>((connection, request) =>
            {
                Account account = state.Find(request.PID);
                if (account == null)
                {
                    return StandInServer.Error("NOT FOUND");
                }
                RemovePackages(account.Outbox, request.MSGRec);
                return new ConfirmPixBoxOutboxResponse() { PMSG = NullIfEmpty(account.Outbox) };
            });

            server.Handle<SendPixBoxPackage>((connection, request) =>
            {
                PixPackage package = request.PPCKG;
                package.PPID = string.IsNullOrEmpty(package.PPID) ? Guid.NewGuid().ToString() : package.PPID;
                return new SendPixBoxPackageResponse() { REFAIL = Deliver(state, state.Find(connection.LoggedInPix), package, request.RECID), PPID = package.PPID, PLO = package.PLO, PLOH = package.PLOH };
            });

            server.Handle<SendPixBoxConvoPack>((connection, request) =>
            {
                Account sender = state.Find(connection.LoggedInPix);
                SendPixBoxConvoPackResponse response = new SendPixBoxConvoPackResponse() { IDPS = new List<MSGIDPair>(), MST = new List<MSGStatus>() };
                foreach (PixPackage package in request.PMSGS ?? new List<PixPackage>())
                {
                    string oldID = package.PPID;
                    package.PPID = Guid.NewGuid().ToString();
                    Deliver(state, sender, package, request.RECID);
                    response.IDPS.Add(new MSGIDPair() { OPPID = oldID, NPPID = package.PPID });
                }
                foreach (PixPackage package in request.MST ?? new List<PixPackage>())
                {
                    bool waiting = state.Accounts.Values.Any(account => account.Inbox.Any(held => held.PPID == package.PPID));
                    response.MST.Add(new MSGStatus() { MID = package.PPID, SID = package.SID, RECV = !waiting, READ = !waiting });
                }
                return response;
            });

            // Game events: one event a UTC day, id "COD-yyyyMMdd", version = days since 2000-01-01;
            // the ids on offer are yesterday's, today's and tomorrow's.
            server.Handle<Get_GameEventGetAllEventsIDsFromVersion>((connection, request) =>
            {
                int today = DayNumber(DateTime.UtcNow.Date);
                List<string> ids = new List<string>();
                for (int day = Math.Max(today - 1, request.PVER + 1); day <= today + 1; day++)
                {
                    ids.Add(EventID(day));
                }
                return new GameEvents_GetGameEventIDsFromCurrentVersion_Response() { IDS = ids.ToArray(), LATESTVER = today + 1 };
            });

            // Never an error: the client asks again on any error.
            server.Handle<Get_GameEventGetEventMetaFromEventID>((connection, request) =>
                new Get_GameEventGetEventMetaFromEventID_Response() { SEME = EventMeta(request.ID) });

            server.Handle<Set_GameEventSubmitEventRequest>((connection, request) =>
            {
                EventBase eventBase = EventBase.GetEventBaseFromStringArr(EventMeta(request.EID));
                bool forClan = !string.IsNullOrEmpty(request.CID);
                string id = forClan ? request.CID : SocialTypes.StripPrepend(request.ID);
                Ev_ScoreType scoreType = forClan ? eventBase.clanScoreType : eventBase.scoretype;
                LBE_Packet entry = Scores(state, request.EID, forClan).GetValueOrDefault(id);
                if (entry == null)
                {
                    entry = new LBE_Packet() { ID = forClan ? id : SocialTypes.PrependReturn(SocialType.Selvanex, id), Name = request.UNAME ?? state.Find(id)?.Name ?? "" };
                    Scores(state, request.EID, forClan)[id] = entry;
                }
                bool updated = scoreType == Ev_ScoreType.Additive || request.SCORE > entry.Score;
                entry.Score = scoreType == Ev_ScoreType.Additive ? entry.Score + request.SCORE : Math.Max(entry.Score, request.SCORE);
                return new Set_GameEventSubmitEventRequest_Response() { Updated = updated };
            });

            server.Handle<Get_GameEventLeaderBoard>((connection, request) =>
            {
                List<LBE_Packet> ranked = Scores(state, request.EventID, request.ISCLAN).Values.OrderByDescending(entry => entry.Score).ToList();
                for (int i = 0; i < ranked.Count; i++)
                {
                    ranked[i].Rank = i + 1;
                }
                IEnumerable<LBE_Packet> chosen;
                if (request.IDSTOGET != null && request.IDSTOGET.Count > 0)
                {
                    HashSet<string> wanted = new HashSet<string>(request.IDSTOGET.Select(SocialTypes.StripPrepend));
                    chosen = ranked.Where(entry => wanted.Contains(SocialTypes.StripPrepend(entry.ID)));
                }
                else if (request.LTYPE == EVENTLEADERBOARDTYPE.EVENTLEADERBOARDTYPE_REGULAR || request.LTYPE == EVENTLEADERBOARDTYPE.Friends)
                {
                    int own = ranked.FindIndex(entry => SocialTypes.StripPrepend(entry.ID) == SocialTypes.StripPrepend(request.ID));
                    Account account = state.Find(request.ID);
                    if (request.LTYPE == EVENTLEADERBOARDTYPE.Friends)
                    {
                        chosen = ranked.Where(entry => entry.ID == account?.TaggedID || (account != null && account.Friends.Contains(SocialTypes.StripPrepend(entry.ID))));
                    }
                    else
                    {
                        chosen = own < 0 ? new List<LBE_Packet>() : ranked.Skip(Math.Max(own - request.NOENT, 0)).Take(own - Math.Max(own - request.NOENT, 0) + 1 + request.START);
                    }
                }
                else if (request.LTYPE == EVENTLEADERBOARDTYPE.WorldBest)
                {
                    chosen = ranked.Take(1);
                }
                else if (request.LTYPE == EVENTLEADERBOARDTYPE.NoLeaderboard)
                {
                    chosen = new List<LBE_Packet>();
                }
                else
                {
                    chosen = ranked.Skip(request.START).Take(request.NOENT + 1);
                }
                return new Get_GameEventLeaderBoard_Response() { LBES = chosen.ToList() };
            });

            server.Handle<Set_GameEventCollectReward>((connection, request) =>
            {
                string key = request.EID + "|" + SocialTypes.StripPrepend(request.ID);
                state.RewardsCollected[key] = state.RewardsCollected.GetValueOrDefault(key) + 1;
                return new Set_GameEventCollectReward_Return() { TCOLLECTED = state.RewardsCollected[key] };
            });

            server.Handle<Set_GameEventParticipationRequest>((connection, request) =>
            {
                bool first = state.EventParticipants.Add(request.EID + "|" + SocialTypes.StripPrepend(request.ID));
                return new Set_GameEventParticipationRequest_Return() { SUCCSTATE = first ? 1 : 0 };
            });

            // Purchase checks answer paid only for a token a test registered (RegisterPurchaseToken).
            server.Handle<IAP_GoogleCheck>((connection, request) => new IAP_GoogleCheckResponse() { SUCCED = state.PurchaseTokens.Contains(request.PToken) });
            server.Handle<IAP_AmazonCheck>((connection, request) => new IAP_AmazonCheckResponse() { S = state.PurchaseTokens.Contains(request.RID) });
            server.Handle<IAP_IOSCheck>((connection, request) => new IAP_IOSCheckResponse() { SUCCED = state.PurchaseTokens.Contains(request.RCP) });
        }

        static List<PixPackage> NullIfEmpty(List<PixPackage> inPackages)
        {
            return inPackages.Count == 0 ? null : new List<PixPackage>(inPackages);
        }

        static void RemovePackages(List<PixPackage> inBox, List<PixPackage> inRead)
        {
            HashSet<string> read = new HashSet<string>((inRead ?? new List<PixPackage>()).Select(package => package.PPID));
            inBox.RemoveAll(package => read.Contains(package.PPID));
        }

        /// <summary>
        /// Puts a copy of inPackage, from inSender, into each recipient's inbox and one into the
        /// sender's outbox; returns the recipients that have no account.
        /// </summary>
        static List<string> Deliver(ServerState state, Account inSender, PixPackage inPackage, List<string> inRecipients)
        {
            List<string> failed = new List<string>();
            foreach (string recipientID in inRecipients ?? new List<string>())
            {
                Account recipient = state.Find(recipientID);
                if (recipient == null)
                {
                    failed.Add(recipientID);
                    continue;
                }
                recipient.Inbox.Add(new PixPackage() { SID = inSender.TaggedID, PPID = inPackage.PPID, PT = inPackage.PT, PLOH = inPackage.PLOH, PLO = inPackage.PLO });
            }
            inSender.Outbox.Add(new PixPackage() { SID = inSender.TaggedID, PPID = inPackage.PPID, PT = inPackage.PT, PLOH = inPackage.PLOH, PLO = inPackage.PLO });
            return failed;
        }

        static Dictionary<string, LBE_Packet> Scores(ServerState state, string inEventID, bool inClan)
        {
            string key = inClan ? inEventID + "|clan" : inEventID;
            if (!state.EventScores.ContainsKey(key))
            {
                state.EventScores[key] = new Dictionary<string, LBE_Packet>();
            }
            return state.EventScores[key];
        }

        static readonly DateTime FirstDay = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        static int DayNumber(DateTime inDay)
        {
            return (int)(inDay - FirstDay).TotalDays;
        }

        static string EventID(int inDay)
        {
            return "COD-" + FirstDay.AddDays(inDay).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The key/value pairs of the day's event that inEventID names (today's for an id that names
        /// no day): open for that UTC day, with two fish indexes worked out from the day.
        /// </summary>
        static string[] EventMeta(string inEventID)
        {
            DateTime day;
            if (inEventID == null || !DateTime.TryParseExact(inEventID.Replace("COD-", ""), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out day))
            {
                day = DateTime.UtcNow.Date;
                inEventID = EventID(DayNumber(day));
            }
            int number = DayNumber(day);
            return new string[]
            {
                "EventName", "Catch of the day " + day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                "EventUID", inEventID,
                "EventData", (number % 10) + "!" + (10 + number % 10) + "!",
                "ObjectiveString", "Catch the most fish",
                "RewardString", "",
                "ParticipationRewardString", "",
                "goaltype", ((int)Ev_GoalType.Best).ToString(),
                "scoretype", ((int)Ev_ScoreType.Additive).ToString(),
                "entrygroup", ((int)Ev_Group.Individual).ToString(),
                "EntryTickets", "0",
                "PlatformsAvailable", ((int)(EventPlatforms.Android | EventPlatforms.PC)).ToString(),
                "ticketperiod", ((int)Ev_TimePeriodForTickets.Daily).ToString(),
                "TGTScore", "0",
                "TimeSecondary", "0",
                "starteventtime", day.Ticks.ToString(),
                "endeventtime", day.AddDays(1).Ticks.ToString(),
                "revealeventtime", day.AddDays(-1).Ticks.ToString(),
                "eventexpiretime", day.AddDays(2).Ticks.ToString(),
                "eventclan", ((int)PartyType.None).ToString(),
                "clanscoretype", ((int)Ev_ScoreType.Additive).ToString()
            };
        }
    }
}
