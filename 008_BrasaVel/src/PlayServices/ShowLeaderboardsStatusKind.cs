/*
 * Leaderboards display status, same layout: NONE is 0, COUNT is 3.
 */
namespace BrasaVel.PlayServices
{
    public enum ShowLeaderboardsStatusKind
    {
        NONE,
        SHOWING_LEADERBOARDS,
        SHOWING_LEADERBOARDS_DONE,
        COUNT,
    }
}
