/*
 * Chained achievement submit status: NONE at 0, then running, succeeded, failed, COUNT 4.
 */
namespace BrasaVel.PlayServices
{
    public enum SubmittingAchievementChainedStatusKind
    {
        NONE,
        SUBMITTING_ACHIEVEMENT_CHAINED,
        SUBMITTING_ACHIEVEMENT_CHAINED_SUCCEEDED,
        SUBMITTING_ACHIEVEMENT_CHAINED_FAILED,
        COUNT,
    }
}
