/*
 * Pending action values; NONE is first, so the default is NONE.
 */
namespace BrasaVel.Facebook
{
    public enum PendingAction
    {
        NONE,
        POST_STATUS_UPDATE,
        LOGIN,
    }
}
