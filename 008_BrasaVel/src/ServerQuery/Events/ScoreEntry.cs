/*
 * One leaderboard row as DoGetScoreRequests fills it from a reply packet.
 */
namespace BrasaVel.ServerQuery.Events
{
    public class ScoreEntry
    {
        
        public int Rank;
        public string UserName;
        public int Score;
        public string PIX_ID;
    }
}
