/*
 * Pending skill-point allocations for one hero, one counter per HeroSkillType held in a three-slot
 * array indexed by the enum value. PressedButton changes the counters one step at a time.
 * SpendThesePoints then applies them to the hero through the player's hero container.
 */
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.Post_Data;

namespace DesertIslandFishing.LevelUp.PointsToSpend
{
    class PointsToSpendEntry 
    {
        private int[] points;

        public PointsToSpendEntry()
        {
            points = new int[3];
        }

        public int GetPoints(HeroSkillType heroskill)
        {
            return points[(int)heroskill];
        }

        /// <summary>
        /// TTL is a budget shared across calls by ref. Each counter is applied only if it fits what
        /// remains, and TTL drops whether or not AddSkillPoint reported a level-up. Example: TTL=5
        /// and counters {2,4,1}: slot 0 applies (TTL 3), slot 1 is skipped (4&gt;3) and slot 2
        /// applies (TTL 2). Counters are not cleared here.
        /// </summary>
        public void SpendThesePoints(Player player,Hero_Or_FriendName heroname, ref int TTL)
        {
            if (TTL > 0)
            {
                for (int i = 0; i < points.Length; i++)
                {
                    if (points[i] > 0 && points[i] <= TTL)
                    {
                        if (player.herocontainer.AddSkillPoint(heroname, points[i], (HeroSkillType)i) == true)
                        {
                            
                            // The level-up bookkeeping and achievement check run only when
                            // AddSkillPoint returns true.
                            player.livestats.HeroJustLevelledUp(heroname);
                            player.playerachievements.CheckCharacterLevellingAchievements(player);
                        }
                        TTL -= points[i];
                    }
                }
            }
        }
        public void PressedButton(bool WasAdd, HeroSkillType heroskill)
        {
            if (WasAdd)
            {
                points[(int)heroskill] += 1;
            }
            else
            {
                points[(int)heroskill] -= 1;
            }
        }
    }
}
