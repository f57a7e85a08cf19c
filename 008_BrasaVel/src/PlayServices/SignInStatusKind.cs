/*
 * Sign-in status: none, in progress, succeeded, failed; COUNT is 4.
 */
namespace BrasaVel.PlayServices
{
    public enum SignInStatusKind
    {
        NONE,
        SIGNING_IN,
        SIGN_IN_SUCCEEDED,
        SIGN_IN_FAILED,
        COUNT,
    }
}
