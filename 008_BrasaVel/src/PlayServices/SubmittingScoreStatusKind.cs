/*
 * Score submit status: none, submitting, succeeded, failed, with COUNT 4.
 */
namespace BrasaVel.PlayServices
{
    public enum SubmittingScoreStatusKind
    {
        NONE,
        SUBMITTING_SCORE,
        SUBMITTING_SCORE_SUCCEEDED,
        SUBMITTING_SCORE_FAILED,
        COUNT,
    }
}
