/*
 * Reports achievement progress to the player's social manager. SetUpAchievements builds the
 * platform ID list in DIF_Achievement order and hands it over. Each check method reads player
 * stats, hero unlocks or collection state and passes a fraction of the goal, or 1 for a finished
 * achievement, to AchievementProgressMade with the enum value as the index. ScrubAchievements runs
 * the checks in one pass. Each check asks GetBestSocialTypeForThisPlatform which social type to
 * report to.
 */
using DesertIslandFishing.Post_Data;
using Spring.Comms;
using BrasaVel;
using System.Collections.Generic;

namespace DesertIslandFishing.PlayerDir
{
    class PlayerAchievements
    {
        /// <summary>
        /// The enum values serve both as positions in the list built by SetUpAchievements and as
        /// the index passed to AchievementProgressMade, so this order must match the ID list. Count
        /// equals 18, the number of members before it.
        /// </summary>
        enum DIF_Achievement : int
        {
            CatchOneHundredFish = 0,
            VisitTreasureIsland,
            FindAndPlayALostGameCartridge,
            DiscoverTheDevTeam,
            FindALostSong,
            FindAllTheLostMusic,
            CatchOneThousandFish,
            UnlockTheSecondIlsand,
            UnlockTheThirdIsland,
            UnlockTheFourthIsland,
            UnlockTheFifthIsland,
            UnlockTheSixthIsland,
            LevelUpACharacterToMaxLevel,
            DontCrash,
            TakenobuMitsuyoshi,
            AlraNex,
            CustomizeYourIsland,
            ClickOneThousandClicks,

            Count
        }


        static internal void SetUpAchievements(SocialManagerMain socialmanager)
        {
            // Names are added in enum order first, so the list has one slot per achievement; the
            // indexed assignments below then replace each name with its platform ID. A new
            // achievement needs an Add here, an enum member and an ID assignment.
            List<string> achievementIDs = new List<string>();

            achievementIDs.Add("CatchOneHundredFish");
            achievementIDs.Add("VisitTreasureIsland");
            achievementIDs.Add("FindAndPlayALostGameCartridge");
            achievementIDs.Add("DiscoverTheDevTeam");
            achievementIDs.Add("FindALostSong");
            achievementIDs.Add("FindAllTheLostMusic");
            achievementIDs.Add("CatchOneThousandFish");
            achievementIDs.Add("UnlockTheSecondIlsand");
            achievementIDs.Add("UnlockTheThirdIsland");
            achievementIDs.Add("UnlockTheFourthIsland");
            achievementIDs.Add("UnlockTheFifthIsland");
            achievementIDs.Add("UnlockTheSixthIsland");
            achievementIDs.Add("LevelUpACharacterToMaxLevel");
            achievementIDs.Add("DontCrash");
            achievementIDs.Add("TakenobuMitsuyoshi");
            achievementIDs.Add("AlraNex");
            achievementIDs.Add("CustomizeYourIsland");
            achievementIDs.Add("ClickOneThousandClicks");


            achievementIDs[(int)DIF_Achievement.CatchOneHundredFish] = "ACHIEVEMENT_ID_01";
            achievementIDs[(int)DIF_Achievement.VisitTreasureIsland] = "ACHIEVEMENT_ID_02";
            achievementIDs[(int)DIF_Achievement.FindAndPlayALostGameCartridge] = "ACHIEVEMENT_ID_03";
            achievementIDs[(int)DIF_Achievement.DiscoverTheDevTeam] = "ACHIEVEMENT_ID_04";
            achievementIDs[(int)DIF_Achievement.FindALostSong] = "ACHIEVEMENT_ID_05";
            achievementIDs[(int)DIF_Achievement.FindAllTheLostMusic] = "ACHIEVEMENT_ID_06";
            achievementIDs[(int)DIF_Achievement.CatchOneThousandFish] = "ACHIEVEMENT_ID_07";
            achievementIDs[(int)DIF_Achievement.UnlockTheSecondIlsand] = "ACHIEVEMENT_ID_08";
            achievementIDs[(int)DIF_Achievement.UnlockTheThirdIsland] = "ACHIEVEMENT_ID_09";
            achievementIDs[(int)DIF_Achievement.UnlockTheFourthIsland] = "ACHIEVEMENT_ID_10";
            achievementIDs[(int)DIF_Achievement.UnlockTheFifthIsland] = "ACHIEVEMENT_ID_11";
            achievementIDs[(int)DIF_Achievement.UnlockTheSixthIsland] = "ACHIEVEMENT_ID_12";
            achievementIDs[(int)DIF_Achievement.LevelUpACharacterToMaxLevel] = "ACHIEVEMENT_ID_13";
            achievementIDs[(int)DIF_Achievement.DontCrash] = "ACHIEVEMENT_ID_14";
            achievementIDs[(int)DIF_Achievement.TakenobuMitsuyoshi] = "ACHIEVEMENT_ID_15";
            achievementIDs[(int)DIF_Achievement.AlraNex] = "ACHIEVEMENT_ID_16";
            achievementIDs[(int)DIF_Achievement.CustomizeYourIsland] = "ACHIEVEMENT_ID_17";
            achievementIDs[(int)DIF_Achievement.ClickOneThousandClicks] = "ACHIEVEMENT_ID_18";

            // The leaderboard list is passed empty.
            List<string> leaderboardIDs = new List<string>();

            socialmanager.InitializeGoogePlay(achievementIDs, leaderboardIDs);
        }

        /// <summary>
        /// CheckAchievementsOnCatchFish runs last, after the level, song, unlock, mini-game and
        /// click checks.
        /// </summary>
        internal void ScrubAchievements(Player player)
        {

            CheckCharacterLevellingAchievements(player);
            CheckAchievementsOnPlaySong(player);
            ScrubOnUnlockingCharacter(player);
            CheckHasPlayedMiniGame(player);
            AddClickToCLickSim(player);

            CheckAchievementsOnCatchFish(player);

        }

        internal void CheckCharacterLevellingAchievements(Player player)
        {

            SocialType socialType = SocialManagerMain.GetBestSocialTypeForThisPlatform();
            int CharacterLevel = player.herocontainer.GetHighestHeroLevel();

            // The f suffix makes this float division: level 50 gives about 0.505, and level 99
            // gives 1.
            float MaxLevelPercent = CharacterLevel / 99f;

            player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.LevelUpACharacterToMaxLevel, MaxLevelPercent, socialType);

        }

        internal void CheckAchievementsOnPlaySong(Player player)
        {
            SocialType socialType = SocialManagerMain.GetBestSocialTypeForThisPlatform();

            int total = 0;
            player.stats.HaveAllCustomSongsBeenHeard(out total);

            // Hearing any custom song completes FindALostSong outright.
            if (total > 0)
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.FindALostSong, 1f, socialType);
            }

            // Six songs make the full set, so 3 heard gives 0.5.
            float percent = total / 6f;

            player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.FindAllTheLostMusic, percent, socialType);
        }

        /// <summary>
        /// Each unlocked hero completes one island achievement; a locked hero reports nothing, so
        /// progress is never lowered here.
        /// </summary>
        internal void ScrubOnUnlockingCharacter(Player player)
        {
            SocialType socialType = SocialManagerMain.GetBestSocialTypeForThisPlatform();

            if (player.herocontainer.IsThisHeroUnlocked(Hero_Or_FriendName.CoralPerson, player))
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.UnlockTheSecondIlsand, 1f, socialType);
            }
            if (player.herocontainer.IsThisHeroUnlocked(Hero_Or_FriendName.ArcticGuy, player))
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.UnlockTheThirdIsland, 1f, socialType);
            }
            if (player.herocontainer.IsThisHeroUnlocked(Hero_Or_FriendName.Teata, player))
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.UnlockTheFourthIsland, 1f, socialType);
            }
            if (player.herocontainer.IsThisHeroUnlocked(Hero_Or_FriendName.Wizard, player))
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.UnlockTheFifthIsland, 1f, socialType);
            }
            if (player.herocontainer.IsThisHeroUnlocked(Hero_Or_FriendName.VikingPerson, player))
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.UnlockTheSixthIsland, 1f, socialType);
            }
        }

        internal void CheckHasPlayedMiniGame(Player player)
        {
            SocialType socialType = SocialManagerMain.GetBestSocialTypeForThisPlatform();

            // A score above zero in either mini-game counts as having played one.
            if (player.stats.ETScore.GetUnvallidatedValue() > 0 || player.stats.BestClickyScore > 0)
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.FindAndPlayALostGameCartridge, 1f, socialType);
            }
        }

        /// <summary>
        /// Completes the same achievement as soon as a mini-game starts, without waiting for a
        /// score.
        /// </summary>
        internal void JustStartedMiniGame(Player player)
        {
            SocialType socialType = SocialManagerMain.GetBestSocialTypeForThisPlatform();

            player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.FindAndPlayALostGameCartridge, 1f, socialType);
        }
        internal void AddClickToCLickSim(Player player)
        {
            SocialType socialType = SocialManagerMain.GetBestSocialTypeForThisPlatform();


            long total = player.stats.GetTotalScoreForClickGame(false);
            
            // Progress is the click total over 999, so 999 clicks give 1.
            player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.ClickOneThousandClicks, total / 999f, socialType);
        }

        internal void CheckAchievementsOnCatchFish(Player player)
        {
            SocialType socialType = SocialManagerMain.GetBestSocialTypeForThisPlatform();



            var user = player.socialmanager.GetUser();

            int fishCaught = player.stats.GetFishCaught();

            Utils.Analytics_Folder.FishCheckerAnalytics.FishWhichWereCaughtAnalytics(player);

            // The targets are 99 and 999 fish caught: 45 fish report about 0.455 for the first and
            // about 0.045 for the second. At or above each target the value is set to 1.
            if (fishCaught >= 99)
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.CatchOneHundredFish, 1f, socialType);
            }
            else
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.CatchOneHundredFish, fishCaught / 99f, socialType);
            }

            if (fishCaught >= 999)
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.CatchOneThousandFish, 1f, socialType);
            }
            else
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.CatchOneThousandFish, fishCaught / 999f, socialType);
            }


            // The remaining achievements complete once a specific collection item has been caught
            // at least once.
            if (player.collection.HasBeenCaughtAtLeastOnce(GameFlags.XmasPic))
            {

                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.DiscoverTheDevTeam, 1f, socialType);
            }

            if (player.collection.HasBeenCaughtAtLeastOnce(GameFlags.BlueScreenIndex))
            {

                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.DontCrash, 1f, socialType);
            }

            if (player.collection.HasBeenCaughtAtLeastOnce(GameFlags.CarBumper))
            {

                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.TakenobuMitsuyoshi, 1f, socialType);
            }

            if (player.collection.HasBeenCaughtAtLeastOnce(GameFlags.HelNineThousand))
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)DIF_Achievement.AlraNex, 1f, socialType);
            }

        }

    }
}
