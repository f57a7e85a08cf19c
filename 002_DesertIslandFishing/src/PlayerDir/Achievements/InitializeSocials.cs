/*
 * Builds a one-entry leaderboard ID list and a matching one-entry display name list inside
 * InitializeSocialManager; neither list is stored or handed to the social manager argument.
 */
using System.Collections.Generic;

namespace DesertIslandFishing.PlayerDir.Achievements
{
    class InitializeSocials
    {

        internal static void InitializeSocialManager(BrasaVel.SocialManagerMain soialmanager)
        {

            List<string> GoogleLeaderboardIDPairs = new List<string>();


            GoogleLeaderboardIDPairs.Add("PLACEHOLDER");

            List<string> DisplayNames = new List<string>();

            DisplayNames.Add("PLACEHOLDER_Scores");

        }

    }
}
