/*
 * Saves and loads a social type and its list of achievement statuses with SEngine Writer and
 * Reader, each status saving and loading itself in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Comms;
using SEngine;

namespace BrasaVel.User
{
    namespace Cheevs
    {
        class AchievementHolder
        {
            public SocialType socialtype;
            public List<AchievementStatus> achievements;

            public AchievementHolder(SocialType _socialtype)
            {

                achievements = new List<AchievementStatus>();
                socialtype = _socialtype;
            }

            public void SaveAchievementHolder(Writer writer)
            {
                // Write order is type, then count, then each status, and both ints share the key
                // "a". LoadAchievementHolder reads them back in exactly this order.
                writer.WriteInt("a", (int)socialtype);

                writer.WriteInt("a", achievements.Count);

                for (int i = 0; i < achievements.Count; i++)
                {
                    achievements[i].SaveAchievementStatus(writer);
                }
            }
            public void LoadAchievementHolder(Reader reader, int VersionNumberForLoad)
            {
                int tmpint = 0;

                reader.ReadInt("a", ref tmpint);
                // Saves with a version below 2 stored the deprecated social enum, so that value is
                // mapped through SocialPair instead of being cast directly.
                if (VersionNumberForLoad < 2)
                {
                    socialtype = BrasaVel.SocialPair.GetSocialManager_SocialType_DeprecateToSocialType((SocialManager_SocialType_Deprecate)tmpint);
                }
                else
                {
                    socialtype = (SocialType)tmpint;

                }
                reader.ReadInt("a", ref tmpint);

                
                // The list is replaced rather than appended to, so loading discards any previous
                // statuses. A stored count of 0 leaves it empty.
                achievements = new List<AchievementStatus>();
                for (int i = 0; i < tmpint; i++)
                {
                    AchievementStatus newAchievementStatus = new AchievementStatus();
                    newAchievementStatus.LoadAchievementStatus(reader);
                    achievements.Add(newAchievementStatus);
                }

            }
        }
    }
}
