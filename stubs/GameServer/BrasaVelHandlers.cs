// Stands in for the game server's handling of the social layer's request types (008 BrasaVel): names,
// friend codes, friends, parties (clans), PixBox inbox, cloud saves, sub-account lookups, simple
// leaderboards. State lives in ServerState's accounts plus the parties and boards kept here.
using System;
using System.Collections.Generic;
using System.Linq;
using BrasaVel.ServerQuery;
using BrasaVel.ServerQuery.Leaderboard;
using Spring.Comms;

namespace GameServer
{
    /// <summary>
    /// Register installs the social-layer request handlers on the server. They share the accounts
    /// in ServerState with a party map and a leaderboard map held in Register's locals, so these
    /// live only as long as the handlers that capture them. A Clan keeps Members and Roles as
    /// parallel lists, so the role at an index belongs to the member at that index, and Remove
    /// drops both together. Party ids come from a counter, so the first is "CLAN0001". Leaderboards
    /// keep each player's highest score; each ranking request writes ranks into the stored entries
    /// and sends copies of them.
    /// </summary>
    public static class BrasaVelHandlers
    {
        class Clan
        {
            public string ID;
            public string Name;
            public PartyType Type;
            public List<string> Members = new List<string>();
            public List<PartyUserRole> Roles = new List<PartyUserRole>();

            public bool IsLeader(string inPix)
            {
                int at = Members.IndexOf(inPix);
                return at > -1 && Roles[at] == PartyUserRole.Leader;
            }

            public void Remove(string inPix)
            {
                int at = Members.IndexOf(inPix);
                if (at > -1)
                {
                    Members.RemoveAt(at);
                    Roles.RemoveAt(at);
                }
            }

            public List<string> TaggedMembers()
            {
                return Members.Select(id => SocialTypes.PrependReturn(SocialType.Selvanex, id)).ToList();
            }
        }

        public static void Register(StandInServer server)
        {
            ServerState state = server.State;
            Dictionary<string, Clan> clans = new Dictionary<string, Clan>();
            Dictionary<string, Dictionary<string, BaseBoardEntry>> boards = new Dictionary<string, Dictionary<string, BaseBoardEntry>>();
            int clanCount = 0;

            Func<PartyType, string, Clan> clanOf = (type, pix) => clans.Values.FirstOrDefault(clan => clan.Type == type && clan.Members.Contains(pix));
            Func<string, Clan> findClan = id => id != null && clans.ContainsKey(id) ? clans[id] : null;

            server.Handle<GetName>((connection, request) =>
            {
                Account account = state.Find(request.p);
                return account == null ? (object)StandInServer.Error("NOT FOUND") : new GetNameResponse() { n = account.Name };
            });

            server.Handle<UpdateName>((connection, request) =>
            {
                Account account = state.Find(request.i);
                if (account == null || account.PixID != connection.LoggedInPix)
                {
                    return new UpdateNameResponse() { s = false };
                }
                account.Name = request.n ?? "";
                return new UpdateNameResponse() { s = true };
            });

            server.Handle<GetOwnFriendCode>((connection, request) =>
            {
                Account account = state.Find(request.i);
                return account == null ? (object)StandInServer.Error("NOT FOUND") : new GetOwnFriendCodeResponse() { f = account.FriendCode };
            });

            server.Handle<GetFriendFromCode>((connection, request) =>
            {
                string pix;
                if (request.f == null || !state.FriendCodes.TryGetValue(request.f, out pix))
                {
                    return StandInServer.Error("FRIEND CODE NOT FOUND");
                }
                Account account = state.Accounts[pix];
                return new FriendFromCodeResponse() { d = account.Name, p = account.TaggedID };
            });

            // Never null lists: an account without friends answers two empty lists.
            server.Handle<GetFriends>((connection, request) =>
            {
                Account account = state.Find(request.p);
                List<Account> friends = account == null ? new List<Account>() : account.Friends.Select(id => state.Find(id)).Where(found => found != null).ToList();
                return new GetFriendsResponse() { i = friends.Select(found => found.TaggedID).ToList(), n = friends.Select(found => found.Name).ToList() };
            });

            // The logged-in account's friend list becomes the ids sent.
            server.Handle<AddOrUpdateParty>((connection, request) =>
            {
                Account account = state.Find(connection.LoggedInPix);
                if (request.t != (int)PartyType.FriendsList)
                {
                    return StandInServer.Error("NOT FOUND");
                }
                account.Friends = new HashSet<string>((request.m ?? new List<string>()).Select(SocialTypes.StripPrepend).Where(id => state.Find(id) != null && id != account.PixID));
                return new AddOrUpdatePartyResponse();
            });

            server.Handle<GetAccount>((connection, request) =>
            {
                Account account = state.Find(request.p);
                string prefix = SocialTypes.GetPrependedSocial(request.s);
                string sub = account == null || prefix == "" ? null : account.SubAccounts.FirstOrDefault(id => id.StartsWith(prefix));
                return sub == null ? (object)StandInServer.Error("NOT FOUND") : new GetAccountResponse() { i = sub };
            });

            // The old account's sub-accounts move to the new one; the old account is gone.
            server.Handle<GhostAccount>((connection, request) =>
            {
                Account from = state.Find(request.o);
                Account to = state.Find(request.n);
                if (from == null || to == null || from.PixID != connection.LoggedInPix)
                {
                    return new GhostAccountResponse() { s = false };
                }
                foreach (string sub in from.SubAccounts)
                {
                    state.SubAccountOwners[sub] = to.PixID;
                    if (!to.SubAccounts.Contains(sub))
                    {
                        to.SubAccounts.Add(sub);
                    }
                }
                state.Accounts.Remove(from.PixID);
                state.FriendCodes.Remove(from.FriendCode);
                connection.LoggedInPix = to.PixID;
                return new GhostAccountResponse() { s = true };
            });

            server.Handle<GetPixIDFromSubAccount>((connection, request) =>
            {
                Account account = state.FindBySubAccount(request.i);
                return account == null ? (object)StandInServer.Error("NOT FOUND") : new GetPixIDFromSubAccountResponse() { p = account.TaggedID };
            });

            server.Handle<GetSocialDataFromFacebookID>((connection, request) =>
            {
                return new GetSocialDataFromFacebookIDResponse() { r = new List<Dictionary<SocialType, string>>() };
            });

            // Messages named in r are deleted before the inbox is sent.
            server.Handle<GetInbox>((connection, request) =>
            {
                Account account = state.Find(request.i);
                if (account == null || account.PixID != connection.LoggedInPix)
                {
                    return StandInServer.Error("NOT FOUND");
                }
                if (request.r != null)
                {
                    account.Inbox.RemoveAll(message => request.r.Contains(message.PPID));
                }
                return new GetInboxResponse() { p = new List<PixPackage>(account.Inbox) };
            });

            server.Handle<PushToInbox>((connection, request) =>
            {
                Account account = state.Find(request.r);
                if (account == null || request.p == null)
                {
                    return new PushToInboxResponse() { s = false };
                }
                request.p.SID = SocialTypes.PrependReturn(SocialType.Selvanex, connection.LoggedInPix);
                account.Inbox.Add(request.p);
                return new PushToInboxResponse() { s = true };
            });

            server.Handle<CloudSaveOnServer>((connection, request) =>
            {
                Account account = state.Find(request.i);
                if (account == null || account.PixID != connection.LoggedInPix)
                {
                    return new CloudSaveOnServerResponse() { s = false };
                }
                account.CloudSave = request.d;
                return new CloudSaveOnServerResponse() { s = true };
            });

            server.Handle<GetCloudSaveFromServer>((connection, request) =>
            {
                Account account = state.Find(request.i);
                if (account == null || account.PixID != connection.LoggedInPix || account.CloudSave == null)
                {
                    return StandInServer.Error("NO CLOUD SAVE");
                }
                return new GetCloudSaveFromServerResponse() { d = account.CloudSave };
            });

            // t 0 deletes the cloud save, t 1 unlinks sub-account s.
            server.Handle<DeleteFromServer>((connection, request) =>
            {
                Account account = state.Find(request.p);
                if (account == null || account.PixID != connection.LoggedInPix)
                {
                    return new DeleteFromServerResponse() { s = false };
                }
                if (request.t == 0)
                {
                    account.CloudSave = null;
                }
                else if (request.s != null && account.SubAccounts.Remove(request.s))
                {
                    state.SubAccountOwners.Remove(request.s);
                }
                return new DeleteFromServerResponse() { s = true };
            });

            server.Handle<AddOrUpdateLeaderboard>((connection, request) =>
            {
                Dictionary<string, BaseBoardEntry> board;
                if (!boards.TryGetValue(request.i ?? "", out board))
                {
                    board = boards[request.i ?? ""] = new Dictionary<string, BaseBoardEntry>();
                }
                BaseBoardEntry entry;
                if (!board.TryGetValue(connection.LoggedInPix, out entry))
                {
                    entry = board[connection.LoggedInPix] = new BaseBoardEntry() { id = SocialTypes.PrependReturn(SocialType.Selvanex, connection.LoggedInPix) };
                }
                entry.name = request.n;
                entry.cs = request.c;
                entry.score = Math.Max(entry.score, request.s);
                return new AddOrUpdateLeaderboardResponse() { s = true };
            });

            // Ranked by score; the ids in g, or n entries from index s.
            server.Handle<GetLeaderboard>((connection, request) =>
            {
                Dictionary<string, BaseBoardEntry> board;
                if (!boards.TryGetValue(request.i ?? "", out board))
                {
                    return new GetLeaderboardResponse() { e = new List<BaseBoardEntry>() };
                }
                List<BaseBoardEntry> ranked = board.Values.OrderByDescending(entry => entry.score).ToList();
                for (int i = 0; i < ranked.Count; i++)
                {
                    ranked[i].rank = i + 1;
                }
                IEnumerable<BaseBoardEntry> chosen = request.g != null && request.g.Count > 0
                    ? ranked.Where(entry => request.g.Select(SocialTypes.StripPrepend).Contains(SocialTypes.StripPrepend(entry.id)))
                    : ranked.Skip(Math.Max(request.s, 0)).Take(Math.Max(request.n, 0));
                return new GetLeaderboardResponse() { e = chosen.Select(entry => new BaseBoardEntry(entry)).ToList() };
            });

            // A player is in at most one party of each type; the creator leads it.
            server.Handle<CreateParty>((connection, request) =>
            {
                string pix = connection.LoggedInPix;
                if (clanOf(request.t, pix) != null || string.IsNullOrEmpty(request.n))
                {
                    return new CreatePartyResponse() { s = false };
                }
                clanCount++;
                Clan clan = new Clan() { ID = "CLAN" + clanCount.ToString("0000"), Name = request.n, Type = request.t };
                clan.Members.Add(pix);
                clan.Roles.Add(PartyUserRole.Leader);
                clans[clan.ID] = clan;
                return new CreatePartyResponse() { s = true, c = clan.ID, n = clan.Name };
            });

            server.Handle<JoinParty>((connection, request) =>
            {
                string pix = connection.LoggedInPix;
                Clan clan = findClan(request.c);
                if (clan == null || clan.Type != request.t || clanOf(request.t, pix) != null)
                {
                    return new JoinPartyResponse() { s = false };
                }
                clan.Members.Add(pix);
                clan.Roles.Add(PartyUserRole.Member);
                return new JoinPartyResponse() { s = true, c = clan.ID, n = clan.Name, mp = clan.TaggedMembers(), mr = clan.Roles.Select(role => (int)role).ToList() };
            });

            // The last member out closes the party.
            server.Handle<ExitParty>((connection, request) =>
            {
                Clan clan = findClan(request.c);
                if (clan == null || !clan.Members.Contains(connection.LoggedInPix))
                {
                    return new ExitPartyResponse() { s = false };
                }
                clan.Remove(connection.LoggedInPix);
                if (clan.Members.Count == 0)
                {
                    clans.Remove(clan.ID);
                }
                return new ExitPartyResponse() { s = true };
            });

            // Only the leader kicks, changes roles and renames.
            server.Handle<KickUserFromParty>((connection, request) =>
            {
                Clan clan = findClan(request.c);
                string member = SocialTypes.StripPrepend(request.m);
                if (clan == null || !clan.IsLeader(connection.LoggedInPix) || !clan.Members.Contains(member) || member == connection.LoggedInPix)
                {
                    return new KickUserFromPartyResponse() { s = false };
                }
                clan.Remove(member);
                return new KickUserFromPartyResponse() { s = true };
            });

            server.Handle<UpdateUserRole>((connection, request) =>
            {
                Clan clan = findClan(request.c);
                string member = SocialTypes.StripPrepend(request.m);
                if (clan == null || !clan.IsLeader(connection.LoggedInPix) || !clan.Members.Contains(member))
                {
                    return new UpdateUserRoleResponse() { s = false };
                }
                clan.Roles[clan.Members.IndexOf(member)] = request.r;
                return new UpdateUserRoleResponse() { s = true };
            });

            server.Handle<ChangePartyName>((connection, request) =>
            {
                Clan clan = findClan(request.c);
                if (clan == null || !clan.IsLeader(connection.LoggedInPix) || string.IsNullOrEmpty(request.n))
                {
                    return new ChangePartyNameResponse() { s = false };
                }
                clan.Name = request.n;
                return new ChangePartyNameResponse() { s = true };
            });

            server.Handle<FindPartyById>((connection, request) =>
            {
                Clan clan = findClan(request.p);
                if (clan == null || clan.Type != request.t)
                {
                    return new FindPartyByIdResponse() { f = false, e = false };
                }
                return new FindPartyByIdResponse() { f = true, e = true, c = clan.ID, n = clan.Name, i = clan.Members.Count };
            });

            server.Handle<GetParty>((connection, request) =>
            {
                Clan clan = clanOf(request.t, SocialTypes.StripPrepend(request.p));
                if (clan == null)
                {
                    return new GetPartyResponse() { f = false };
                }
                return new GetPartyResponse() { f = true, c = clan.ID, n = clan.Name, mp = clan.TaggedMembers(), mr = clan.Roles.Select(role => (int)role).ToList() };
            });

            server.Handle<GetListOfParties>((connection, request) =>
            {
                List<Clan> listed = clans.Values.Take(Math.Max(request.n, 0)).ToList();
                return new GetListOfPartiesResponse()
                {
                    c = listed.Select(clan => clan.ID).ToList(),
                    n = listed.Select(clan => clan.Name).ToList(),
                    l = listed.Select(clan => SocialTypes.PrependReturn(SocialType.Selvanex, clan.Members[clan.Roles.IndexOf(PartyUserRole.Leader) < 0 ? 0 : clan.Roles.IndexOf(PartyUserRole.Leader)])).ToList(),
                    m = listed.Select(clan => clan.Members.Count).ToList(),
                };
            });
        }
    }
}
