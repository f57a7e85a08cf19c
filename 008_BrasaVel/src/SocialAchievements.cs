/*
 * Routes achievement and leaderboard calls for Google Play, Game Center and Steam to one
 * AchievementManager that each instance creates for itself. Initialization, showing, score
 * submission and resets go straight to that manager. Resynching, progress and social updates go
 * through the user data, which is handed the same manager. Only the Steam setup also passes the
 * achievement titles to the user data.
 */
using System;
using System.Collections.Generic;
using Spring.Comms;

namespace BrasaVel
{
    public class SocialAchievements
    {
        /// <summary>
        /// Created in the constructor and owned by this instance, so every call, whether made
        /// directly or through User, works on this one manager.
        /// </summary>
        private Achievements.AchievementManager achievementmanager;
        private UserData User;
        public SocialAchievements(UserData _User)
        {
            achievementmanager = new Achievements.AchievementManager();
            this.User = _User;
        }

        public void ResynchAllAchievements(SocialType socialtype)
        {

            User.ResynchAllAchievements(socialtype, achievementmanager);
        }

        public void InitializeGoogePlay(List<string> AchievemntIDs, List<string> LeaderBoards)
        {
            achievementmanager.Initilaize(SocialType.GooglePlayServices, AchievemntIDs, LeaderBoards);
        }

        public void InitializeGameCenter(List<string> AchievemntIDs, List<string> LeaderBoards)
        {
            achievementmanager.Initilaize(SocialType.IOS_GameCentre, AchievemntIDs, LeaderBoards);
        }

        public void InitializeSteamAchievementsAndLeaderBoard(List<string> AchievementTitles, List<string> LeaderBoards)
        {

            achievementmanager.Initilaize(SocialType.Steam, AchievementTitles, LeaderBoards);
            // Unlike the Google Play and Game Center setups, Steam also passes its titles to the
            // user data after initializing the manager.
            User.SetUpAchievements(AchievementTitles, SocialType.Steam);
        }
        public bool ShowAchievements(SocialType socialtype)
        {

            return achievementmanager.ShowAchievements(socialtype);
        }
        public bool ShowLeaderboard(int LeaderboardIndex, SocialType socialtype)
        {
            return achievementmanager.ShowLeaderBoard(socialtype, LeaderboardIndex);
        }

        public void SubmitScoreToLeaderboard(int Score, int LeaderBoardIndex, SocialType socialtype)
        {
            achievementmanager.SubmitScoreToLeaderboard(Score, LeaderBoardIndex, socialtype);
        }

        public void AchievementProgressMade(int Index, float Progress, SocialType socialtype)
        {
            User.Achievements.AchievementProgressMade(Index, Progress, socialtype, achievementmanager);
        }
        public void UpdateSocialAchievements(List<SocialType> socialsToUpdate)
        {
            // An empty list updates nothing. A social type listed twice is updated twice, because
            // duplicates are not filtered out.
            for(int i = 0; i < socialsToUpdate.Count; i++)
            {
                User.UpdateSocials(socialsToUpdate[i], achievementmanager);
            }
        }
        public void ResetAchievements(SocialType type)
        {
            achievementmanager.ResetAllAchievements(type);
        }


    }
}
