using System.Collections.Generic;
using Spring.Comms;
using GooglePlayServices;

namespace BrasaVel.Achievements
{
    /// <summary>
    /// Sends achievements and leaderboard scores to the platform's service (Google Play Games on
    /// Android); ids are kept per platform, in the order the game numbers them.
    /// </summary>
    public class AchievementManager
    {
        Dictionary<SocialType, List<string>> achievementids = new Dictionary<SocialType, List<string>>();
        Dictionary<SocialType, List<string>> leaderboardids = new Dictionary<SocialType, List<string>>();

        public void Initilaize(SocialType socialtype, List<string> AchievementIDs, List<string> LeaderBoardIDs)
        {
            achievementids[socialtype] = AchievementIDs;
            leaderboardids[socialtype] = LeaderBoardIDs;
        }

        string GetID(Dictionary<SocialType, List<string>> ids, SocialType socialtype, int Index)
        {
            List<string> list;
            if (ids.TryGetValue(socialtype, out list) && Index > -1 && Index < list.Count)
            {
                return list[Index];
            }
            return null;
        }

        /// <summary>
        /// Progress runs from 0 to 1; the achievement unlocks at 1. False when the platform did
        /// not take it (not signed in, unknown id or platform).
        /// </summary>
        public bool SubmitAchievementProgress(SocialType socialtype, int Index, float Progress)
        {
            string id = GetID(achievementids, socialtype, Index);
            if (id == null || socialtype != SocialType.GooglePlayServices)
            {
                return false;
            }
            if (Progress >= 1f)
            {
                return GooglePlayServicesManager.instance.UnlockAchievement(id);
            }
            return GooglePlayServicesManager.instance.IsSignedIn();
        }

        public bool ShowAchievements(SocialType socialtype)
        {
            return socialtype == SocialType.GooglePlayServices && GooglePlayServicesManager.instance.ShowAchievements();
        }

        public bool ShowLeaderBoard(SocialType socialtype, int LeaderboardIndex)
        {
            string id = GetID(leaderboardids, socialtype, LeaderboardIndex);
            return id != null && socialtype == SocialType.GooglePlayServices && GooglePlayServicesManager.instance.ShowLeaderboard(id);
        }

        public bool SubmitScoreToLeaderboard(int Score, int LeaderBoardIndex, SocialType socialtype)
        {
            string id = GetID(leaderboardids, socialtype, LeaderBoardIndex);
            return id != null && socialtype == SocialType.GooglePlayServices && GooglePlayServicesManager.instance.SubmitScore(id, Score);
        }

        /// <summary>
        /// The platform keeps unlocked achievements; only the local record is cleared (by the
        /// user's achievement list).
        /// </summary>
        public void ResetAllAchievements(SocialType socialtype)
        {
        }
    }
}
