/*
 * Chained score submit status, NONE first at 0 and COUNT last at 4.
 */
namespace BrasaVel.PlayServices
{
    public enum SubmittingScoreChainedStatusKind
    {
        NONE,
        SUBMITTING_SCORE_CHAINED,
        SUBMITTING_SCORE_CHAINED_SUCCEEDED,
        SUBMITTING_SCORE_CHAINED_FAILED,
        COUNT,
    }
}
