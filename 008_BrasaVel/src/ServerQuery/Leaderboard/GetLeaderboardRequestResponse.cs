/*
 * BaseBoardEntry is a leaderboard row with long score and rank; its copy constructor copies all
 * five fields into a new object. GetLeaderboardRequestResponse pairs an error with a list of these
 * rows.
 */
using BrasaVel.Server;
using System.Collections.Generic;

namespace BrasaVel.ServerQuery.Leaderboard
{

    public class BaseBoardEntry
    {
        public string id;
        public long score;
        public long rank;
        public string name;
        public string cs;

        public BaseBoardEntry() { }

        public BaseBoardEntry(BaseBoardEntry entry)
        {
            id = entry.id;
            score = entry.score;
            rank = entry.rank;
            name = entry.name;
            cs = entry.cs;
        }
    }

    internal class GetLeaderboardRequestResponse
    {
        public ServerRequestErrorType error;

        public List<BaseBoardEntry> entries;


    }
    
    
}
