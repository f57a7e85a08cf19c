/*
 * Sign-in progress and outcomes, cancellation included; SigningIn is set to 0.
 */
namespace BrasaVel
{
	public enum SocialSignInStateAndeErrors
	{
		SigningIn =0,
		SignInSuccess,
		SigninInFailed,
		UserCancelled,
		None
	}
}
