/*
 * Leaderboard row with an int score, display name and user id, each set by the constructor.
 */
namespace BrasaVel.ServerQuery.Leaderboard
{
    internal class LeaderboardEntry
    {
        public int Score;
        public string DisplayName;
        public string UserUID;

        public LeaderboardEntry(string uid, string name, int score)
        {
            DisplayName = name;

            UserUID = uid;

            Score = score;
        }
    }
}
