/*
 * Internal holder for a single ServerRequestErrorType result.
 */
using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Leaderboard
{
    internal class AddOrUpdateLeaderboardRequestResponse
    {
        public ServerRequestErrorType error;
    }
}
