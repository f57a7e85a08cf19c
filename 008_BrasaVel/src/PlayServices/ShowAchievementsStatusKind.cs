/*
 * Achievements display status: none, showing, done; COUNT closes with value 3.
 */
namespace BrasaVel.PlayServices
{
    public enum ShowAchievementsStatusKind
    {
        NONE,
        SHOWING_ACHIEVEMENTS,
        SHOWING_ACHIEVEMENTS_DONE,
        COUNT,
    }
}
