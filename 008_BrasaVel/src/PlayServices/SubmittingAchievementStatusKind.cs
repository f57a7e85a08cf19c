/*
 * Single achievement submit status; NONE is the default and COUNT equals 4.
 */
namespace BrasaVel.PlayServices
{
    public enum SubmittingAchievementStatusKind
    {
        NONE,
        SUBMITTING_ACHIEVEMENT,
        SUBMITTING_ACHIEVEMENT_SUCCEEDED,
        SUBMITTING_ACHIEVEMENT_FAILED,
        COUNT,
    }
}
