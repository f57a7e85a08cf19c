/*
 * Tracks achievement progress per platform and keeps each platform in step with it.
 * UserAchievements holds one AchievementHolder per SocialType. Each holder keeps a list of
 * AchievementStatus entries whose index is the achievement index passed to AchievementManager.
 * Progress only rises and is capped at 1. Each submission's result is stored in
 * SubmittedToPlatform, and UpdateSocials resends the entries still marked false.
 */
using System.Collections.Generic;
using Spring.Comms;
using SEngine;
using BrasaVel.Achievements;

namespace BrasaVel.User
{
    namespace Cheevs
    {
        /// <summary>
        /// One achievement of one platform: the best progress made (0 to 1) and whether the
        /// platform has it.
        /// </summary>
        class AchievementStatus
        {
            public string AchievementID = "";
            public float Progress;
            public bool SubmittedToPlatform;

            public void SaveAchievementStatus(Writer writer)
            {
                writer.WriteString("a", AchievementID);
                // Progress is stored as a whole number of ten-thousandths, and the cast truncates:
                // 0.12345 saves as 1234 and reloads as 0.1234.
                writer.WriteInt("a", (int)(Progress * 10000f));
                writer.WriteBool("a", SubmittedToPlatform);
            }

            /// <summary>
            /// Reads the three values in the order SaveAchievementStatus wrote them; changing one
            /// side without the other misaligns every later read.
            /// </summary>
            public void LoadAchievementStatus(Reader reader)
            {
                int tmpint = 0;
                reader.ReadString("a", ref AchievementID);
                reader.ReadInt("a", ref tmpint);
                Progress = tmpint / 10000f;
                reader.ReadBool("a", ref SubmittedToPlatform);
            }
        }

        /// <summary>
        /// The user's achievements, one holder per platform.
        /// </summary>
        public class UserAchievements
        {
            List<AchievementHolder> holders = new List<AchievementHolder>();

            /// <summary>
            /// Linear search returning the first holder for the platform, or null when none has
            /// been set up.
            /// </summary>
            AchievementHolder GetHolder(SocialType socialtype)
            {
                for (int i = 0; i < holders.Count; i++)
                {
                    if (holders[i].socialtype == socialtype)
                    {
                        return holders[i];
                    }
                }
                return null;
            }

            /// <summary>
            /// Keeps the progress already recorded for ids that stay.
            /// </summary>
            public void SetUpAchievements(List<string> AchievementIDs, SocialType socialtype)
            {
                AchievementHolder holder = GetHolder(socialtype);
                if (holder == null)
                {
                    holder = new AchievementHolder(socialtype);
                    holders.Add(holder);
                }
                // Matching is by position: the status at index i takes the i-th id and keeps its
                // Progress and SubmittedToPlatform even if it held a different id before; new
                // entries start at 0 progress.
                for (int i = 0; i < AchievementIDs.Count; i++)
                {
                    if (i >= holder.achievements.Count)
                    {
                        holder.achievements.Add(new AchievementStatus());
                    }
                    holder.achievements[i].AchievementID = AchievementIDs[i];
                }
            }

            /// <summary>
            /// Records progress above the best so far and sends it; true when progress was made.
            /// </summary>
            public bool AchievementProgressMade(int Index, float Progress, SocialType socialtype, AchievementManager achievementmanager)
            {
                AchievementHolder holder = GetHolder(socialtype);
                if (holder == null || Index < 0 || Index >= holder.achievements.Count)
                {
                    return false;
                }
                AchievementStatus status = holder.achievements[Index];
                // Only strict improvement counts. With 0.4 recorded, 0.6 is stored, sent and
                // returns true, while 0.4 or 0.3 returns false and sends nothing.
                if (Progress <= status.Progress)
                {
                    return false;
                }
                // Values above 1 are capped, so 1.3 is stored and sent as 1.
                status.Progress = Progress > 1f ? 1f : Progress;
                // A false result from the manager leaves the entry for UpdateSocials to send
                // again.
                status.SubmittedToPlatform = achievementmanager.SubmitAchievementProgress(socialtype, Index, status.Progress);
                return true;
            }

            /// <summary>
            /// Sends again whatever the platform does not have yet.
            /// </summary>
            public void UpdateSocials(SocialType socialtype, AchievementManager achievementmanager)
            {
                AchievementHolder holder = GetHolder(socialtype);
                // For a platform without a holder the loop runs zero times; entries with no
                // progress are never sent.
                for (int i = 0; holder != null && i < holder.achievements.Count; i++)
                {
                    if (!holder.achievements[i].SubmittedToPlatform && holder.achievements[i].Progress > 0f)
                    {
                        holder.achievements[i].SubmittedToPlatform = achievementmanager.SubmitAchievementProgress(socialtype, i, holder.achievements[i].Progress);
                    }
                }
            }

            public void ResynchAllAchievements(SocialType socialtype, AchievementManager achievementmanager)
            {
                AchievementHolder holder = GetHolder(socialtype);
                for (int i = 0; holder != null && i < holder.achievements.Count; i++)
                {
                    // Clearing every flag makes UpdateSocials resend every entry with progress
                    // above 0, whatever the platform already had.
                    holder.achievements[i].SubmittedToPlatform = false;
                }
                UpdateSocials(socialtype, achievementmanager);
            }

            public void SaveAchievements(Writer writer)
            {
                // The holder count comes first so LoadAchievements knows how many holders to read
                // back.
                writer.WriteInt("a", holders.Count);
                for (int i = 0; i < holders.Count; i++)
                {
                    holders[i].SaveAchievementHolder(writer);
                }
            }

            public void LoadAchievements(Reader reader, int VersionNumberForLoad)
            {
                int count = 0;
                reader.ReadInt("a", ref count);
                // Loading replaces all holders in memory; each new holder starts as
                // SocialType.None before its own load reads its data.
                holders = new List<AchievementHolder>();
                for (int i = 0; i < count; i++)
                {
                    AchievementHolder holder = new AchievementHolder(SocialType.None);
                    holder.LoadAchievementHolder(reader, VersionNumberForLoad);
                    holders.Add(holder);
                }
            }
        }
    }
}
