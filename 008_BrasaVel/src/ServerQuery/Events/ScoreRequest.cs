/*
 * Parameters for one leaderboard fetch; DoGetScoreRequests reads them to pick ids, clan or player
 * mode, the window and a forced rank.
 */
using System.Collections.Generic;

using Spring.Comms;
using Spring.Comms.Response;

using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Events
{
    class ScoreRequest
    {
        
        public string LeaderBoardUID;
        public int GetAbove;
        public int GetBelow;
        public List<string> PixID_OrClan = new List<string>();
        public bool IsGettingByPixID;
        
        public int ForceGetThisRank;
        
        
        
    }
}
