/*
 * Keeps one PointsToSpendEntry per hero value, nine in all, indexed by casting Hero_Or_FriendName
 * to int. Lookups and button presses go to that hero's entry, and SpendPoints applies every entry
 * to the player and then saves once.
 */
using SEngine.Objects;

namespace DesertIslandFishing.LevelUp.PointsToSpend
{
    class PointsToSpendArray
    {
        PointsToSpendEntry[] points;

        public PointsToSpendArray()
        {
            points = new PointsToSpendEntry[9];

            for(int i = 0; i < points.Length;i++)
            {
                points[i] = new PointsToSpendEntry();
            }
        }

        public void SpendPoints(Player player)
        {
            // One Points variable starting at 2 is passed by reference to every entry, in index
            // order.
            int Points = 2;
            for(int i = 0; i < points.Length;i++)
            {
                points[i].SpendThesePoints(player,(Post_Data.Hero_Or_FriendName)i,
                    ref Points);
            }

            // Saved once after all entries have been applied.
            player.SaveThisPlayer(false, false, false);
        }

        public int GetPoints(Post_Data.Hero_Or_FriendName hero, PlayerDir.HeroSkillType skill)
        {
            // The hero's int value must be in the range 0 to 8, or the array index fails.
            return points[(int)hero].GetPoints(skill);
        }

        public void PressedButton(PlayerDir.HeroSkillType heroskilltype, bool WasAdd, 
            Post_Data.Hero_Or_FriendName selectedHero)
        {
            
           points[(int)selectedHero].PressedButton(WasAdd,heroskilltype);
        }
    }

}
