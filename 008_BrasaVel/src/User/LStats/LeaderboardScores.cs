/*
 * Caches leaderboard scores received from the server and answers queries on them. LiveStats keeps
 * two lists of LeaderboardScores, one for personal boards and one for clan boards, and finds each
 * board by its id. GotLeaderboard routes each incoming ScoreEntry list to the right board and
 * creates the board the first time its id appears. Each LeaderboardScores merges entries by PIXID
 * and keeps them sorted by ascending rank, with at most one entry per rank. It serves lookups by
 * id, by party membership and by rank range, and the range query relies on that sorted order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrasaVel.ServerQuery.Events;
using Spring.Comms;


namespace BrasaVel.User.LStats
{
    public class LeaderboardEntry
    {
        public int Rank = 0;
        public bool IsSelf = false;
        public int Score = 0;
        public string DisplayName;
        public string PIXID;

        /// <summary>
        /// Copies every field except IsSelf, which SetUp leaves as it was.
        /// </summary>
        public void SetUp(ScoreEntry scoreentry)
        {
            Rank = scoreentry.Rank;
            DisplayName = scoreentry.UserName;
            Score = scoreentry.Score;
            PIXID = scoreentry.PIX_ID;
        }

        /// <summary>
        /// Comparison for List.Sort giving ascending rank, so rank 1 comes before rank 2. Equal
        /// ranks compare as 0, and List.Sort does not keep their prior order.
        /// </summary>
        internal static int SortThis(LeaderboardEntry A, LeaderboardEntry B)
        {
            if (A.Rank > B.Rank)
            {
                return 1;
            }
            else if (A.Rank < B.Rank)
            {
                return -1;
            }

            return 0;
        }
    }

    public class LeaderboardScores
    {
        public string LeaderBoardUID;

        /// <summary>
        /// AddData keeps this list in ascending rank order, and GetRangedEntriesFromThisScoreBoard
        /// depends on that.
        /// </summary>
        public List<LeaderboardEntry> returnedscores = new List<LeaderboardEntry>();

        public LeaderboardScores(string _LeaderBoardUID)
        {
            LeaderBoardUID = _LeaderBoardUID;
        }

        /// <summary>
        /// With the default DIF_Clan argument, the lookup uses the clan id of the user's DIF_Clan
        /// party. Any other party type looks up the user's own pix id instead. Returns null when
        /// the pix id is not valid, the party is missing or no entry matches.
        /// </summary>
        public LeaderboardEntry GetMyEntryFromThisLeaderBoard(UserData user, PartyType GetThisClan = PartyType.DIF_Clan)
        {
            if (GetThisClan != PartyType.DIF_Clan)
            {
                bool PixIsValid;
                string MyPIXID = user.GetPixUID(out PixIsValid);
                if (PixIsValid)
                {
                    return GetEntryByPixUID(MyPIXID);
                }
            }
            else
            {
                bool GotIt = false;
                BrasaVel.Friends.PartyList thisparty = user.Partylists.GetThisParty(GetThisClan,out GotIt);
                if (GotIt && thisparty != null)
                {
                    return GetEntryByPixUID(thisparty.GetClanDescriptor().ClanID);
                }
            }

            return null;
        }

        /// <summary>
        /// Linear scan that returns the first entry whose PIXID equals the argument, or null if
        /// none does. Clan lookups call it with a ClanID.
        /// </summary>
        public LeaderboardEntry GetEntryByPixUID(string PIXID)
        {
            for (int i = 0; i < returnedscores.Count; i++)
            {
                if (returnedscores[i].PIXID == PIXID)
                {
                    return returnedscores[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Merges one server page into the board. Each incoming entry either updates the stored
        /// entries with the same PIXID or is appended. The list is then sorted by rank, and rank
        /// collisions are removed in favour of data from this call. A null page leaves the board
        /// unchanged.
        /// </summary>
        public void AddData(List<ScoreEntry> _returnedscores)
        {
            // Collects the entries touched by this call, so the collision pass can tell fresh data
            // from stale data.
            List<LeaderboardEntry> ThisWasJustAdded = new List<LeaderboardEntry>();

            if (_returnedscores == null)
            {
                return;
            }

            for (int i = 0; i < _returnedscores.Count; i++)
            {
                bool FoundItAgain = false;
                // There is no break, so every stored entry with this PIXID is updated.
                for (int j = 0; j < returnedscores.Count; j++)
                {
                    if (returnedscores[j].PIXID == _returnedscores[i].PIX_ID)
                    {
                        returnedscores[j].SetUp(_returnedscores[i]);
                        ThisWasJustAdded.Add(returnedscores[j]);
                        FoundItAgain = true;
                    }
                }

                if (!FoundItAgain)
                {
                    returnedscores.Add(new LeaderboardEntry());
                    returnedscores[returnedscores.Count - 1].SetUp(_returnedscores[i]);
                    ThisWasJustAdded.Add(returnedscores[returnedscores.Count - 1]);
                }
            }

            returnedscores.Sort(LeaderboardEntry.SortThis);

            // Walks from the end, comparing each entry with its left neighbour. Example: stored
            // entry A has rank 3, and incoming entry B, with another PIXID, also has rank 3.
            // Whichever order the sort leaves them in, A is removed, because B is in
            // ThisWasJustAdded. After a removal the index is reset near the end of the shortened
            // list, so pairs that the removal shifted are checked again.
            for (int i = returnedscores.Count-1; i > -1; i--)
            {
                if (i > 0 && returnedscores[i].Rank == returnedscores[i - 1].Rank)
                {
                    if (ThisWasJustAdded.Contains(returnedscores[i]))
                    {
                        returnedscores.RemoveAt(i -1);
                    }
                    else
                    {
                        returnedscores.RemoveAt(i);
                    }
                    i = returnedscores.Count - 1;
                }
            }
        }

        /// <summary>
        /// Friends are read from the FriendsList party through the clan-member query.
        /// </summary>
        public List<LeaderboardEntry> GetAllFriendsFromThisLeaderBaord(UserData user)
        {
            return GetAllClanMembersScoresFromThisLeaderBaord(user, PartyType.FriendsList);
        }

        /// <summary>
        /// Looks up each member of the user's party of the given type by SelvanexUID and skips
        /// members with no entry. The hits are returned sorted by rank, and a party that is not
        /// found gives an empty list.
        /// </summary>
        public List<LeaderboardEntry> GetAllClanMembersScoresFromThisLeaderBaord(UserData user, PartyType partytype)
        {
            List<LeaderboardEntry> FriendScores = new List<LeaderboardEntry>();

            bool GotIt = false;
            BrasaVel.Friends.PartyList thisparty = user.Partylists.GetThisParty(partytype, out GotIt);
            if (GotIt)
            {
                for (int i = 0; i < thisparty.partypeople.Count; i++)
                {
                    LeaderboardEntry thisentry = GetEntryByPixUID(thisparty.partypeople[i].SelvanexUID);

                    if (thisentry != null)
                    {
                        FriendScores.Add(thisentry);
                    }
                }
            }


            FriendScores.Sort(LeaderboardEntry.SortThis);
            return FriendScores;
        }

        /// <summary>
        /// Scans, in list order, the entries whose rank number is not below StartRank. Without
        /// ContiguousOnly it takes the first NumberToGet of them. With ContiguousOnly the first
        /// must be exactly StartRank, each next one exactly one higher, and the scan stops at the
        /// first gap. Example with ranks 1, 2, 3, 5, 6, StartRank 2 and NumberToGet 4: contiguous
        /// gives 2, 3, otherwise 2, 3, 5, 6. A NumberToGet of 0 or less never equals the count, so
        /// every qualifying entry is returned.
        /// </summary>
        public List<LeaderboardEntry> GetRangedEntriesFromThisScoreBoard(int StartRank, int NumberToGet, bool ContiguousOnly)
        {
            List<LeaderboardEntry> RangedEntries = new List<LeaderboardEntry>();

            // A value of -1 marks that nothing has been taken yet.
            int LastAquiredRank = -1;

            for (int i = 0; i < returnedscores.Count; i++)
            {
                if (returnedscores[i].Rank >= StartRank)
                {
                    bool AcceptScoreAndAddToList = false;

                    if (LastAquiredRank == -1)
                    {
                        if (ContiguousOnly)
                        {
                            if (returnedscores[i].Rank == StartRank)
                            {
                                LastAquiredRank = returnedscores[i].Rank;
                                AcceptScoreAndAddToList = true;
                            }
                            else
                            {
                                return RangedEntries;
                            }
                        }
                        else
                        {
                            LastAquiredRank = returnedscores[i].Rank;
                            AcceptScoreAndAddToList = true;
                        }
                    }
                    else
                    {
                        if (ContiguousOnly)
                        {
                            if (LastAquiredRank == returnedscores[i].Rank - 1)
                            {
                                AcceptScoreAndAddToList = true;
                            }
                            else
                            {
                                return RangedEntries;
                            }
                        }
                        else
                        {
                            AcceptScoreAndAddToList = true;
                        }
                    }

                    if(AcceptScoreAndAddToList)
                    {
                        LastAquiredRank = returnedscores[i].Rank;
                        RangedEntries.Add(returnedscores[i]);

                        if (RangedEntries.Count == NumberToGet)
                        {
                            return RangedEntries;
                        }
                    }
                }
            }

            return RangedEntries;
        }
    }

    public class LiveStats
    {
        /// <summary>
        /// Set on every GotLeaderboard call; nothing in this class clears it.
        /// </summary>
        public bool LeaderboardsJustUpdated = false;

        /// <summary>
        /// IsClanEntry selects the clan list instead of the personal one, and the board id is the
        /// key within that list.
        /// </summary>
        public void GotLeaderboard(List<ScoreEntry> returnedscores, string LeaderboardID, bool IsClanEntry )
        {
            LeaderboardsJustUpdated = true;


            if (IsClanEntry)
            {
                GotLEaderBoardAdder(ref ClanScoresbyThisLeaderboard, LeaderboardID, returnedscores);
            }
            else
            {
                GotLEaderBoardAdder(ref scoresbyleaderboard, LeaderboardID, returnedscores);
            }
        }

        /// <summary>
        /// Feeds the page to every board with a matching id, and creates one board when none
        /// matches. Because of this, even a null page registers an empty board.
        /// </summary>
        void GotLEaderBoardAdder(ref List<LeaderboardScores> leaderboardScores, string LeaderboardID, List<ScoreEntry> returnedscores)
        {

            bool Found = false;
            for (int i = 0; i < leaderboardScores.Count; i++)
            {
                if (leaderboardScores[i].LeaderBoardUID == LeaderboardID)
                {
                    leaderboardScores[i].AddData(returnedscores);
                    Found = true;
                }
            }

            if (!Found)
            {
                leaderboardScores.Add(new LeaderboardScores(LeaderboardID));
                leaderboardScores[leaderboardScores.Count - 1].AddData(returnedscores);
            }
        }

        /// <summary>
        /// Personal boards are searched with the user's pix id, and clan boards with the ClanID of
        /// the user's DIF_Clan party. Returns null when the board is unknown, the pix id is invalid
        /// or the party is not found.
        /// </summary>
        public LeaderboardEntry GetMyScoreFromThisLeaderBoard(UserData user, string LeaderboardUID, bool GetClanScore)
        {
            LeaderboardScores LB = GetThisLeaderboard(LeaderboardUID, GetClanScore);

            if (LB != null)
            {
                if (!GetClanScore)
                {
                    bool PixIsValid;
                    string MyPIXID = user.GetPixUID(out PixIsValid);
                    if (PixIsValid)
                    {
                        return LB.GetEntryByPixUID(MyPIXID);
                    }
                }
                else
                {
                    bool gotIt = false;
                    BrasaVel.Friends.PartyList thisparty = user.Partylists.GetThisParty(PartyType.DIF_Clan, out gotIt);
                    if (gotIt)
                    {
                        return LB.GetEntryByPixUID(thisparty.GetClanDescriptor().ClanID);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first board with this id in the chosen list, or null.
        /// </summary>
        public LeaderboardScores GetThisLeaderboard(string LeaderboardUID, bool GetClanBoard)
        {
            if (GetClanBoard)
            {
                for (int i = 0; i < ClanScoresbyThisLeaderboard.Count; i++)
                {
                    if (ClanScoresbyThisLeaderboard[i].LeaderBoardUID == LeaderboardUID)
                    {
                        return ClanScoresbyThisLeaderboard[i];
                    }
                }
            }
            else
            {
                for (int i = 0; i < scoresbyleaderboard.Count; i++)
                {
                    if (scoresbyleaderboard[i].LeaderBoardUID == LeaderboardUID)
                    {
                        return scoresbyleaderboard[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// True only when the board holds an entry with the user's id whose Score equals the local
        /// CollectiveScore of the event with the board's UID. For clan boards the id becomes the
        /// DIF_Clan party's ClanID, but a valid pix id is still required. If no such local event
        /// exists, the local score reads as 0.
        /// </summary>
        public bool DoesMyScoreMatchMyLeaderboardEntry(string LeaderboardUID, UserData user, bool IsClanLeaderboard)
        {
            LeaderboardScores LB = GetThisLeaderboard(LeaderboardUID, IsClanLeaderboard);

            if (LB == null)
            {
                return false;
            }

            bool PixIsValid;
            string MyPIXID = user.GetPixUID(out PixIsValid);

            if (IsClanLeaderboard)
            {
                bool gotitValid = false;
                MyPIXID = user.Partylists.GetThisParty(PartyType.DIF_Clan, out gotitValid)?.GetClanDescriptor().ClanID;

                if (!gotitValid)
                {
                    return false;
                }
            }

            if (PixIsValid)
            {
                int LocalScore = user.userEvents.GetCollectiveScoreFromEventByUID(LeaderboardUID);

                for (int i = 0; i < LB.returnedscores.Count; i++)
                {
                    if (LocalScore == LB.returnedscores[i].Score && LB.returnedscores[i].PIXID == MyPIXID)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Personal boards, one per board id.
        /// </summary>
        public List<LeaderboardScores> scoresbyleaderboard = new List<LeaderboardScores>();
        /// <summary>
        /// Clan boards, kept apart from personal boards even when their ids coincide.
        /// </summary>
        public List<LeaderboardScores> ClanScoresbyThisLeaderboard = new List<LeaderboardScores>();
    }

}
