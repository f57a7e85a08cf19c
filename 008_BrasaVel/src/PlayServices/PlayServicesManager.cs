using Android.App;
using GooglePlayServices;

namespace BrasaVel.PlayServices
{
    /// <summary>
    /// The game's side of Google Play Games: sign-in state and the signed-in player. The result of
    /// a sign-in arrives through the activity result and is kept in lastKnownSignInStatus.
    /// </summary>
    public class PlayServicesManager
    {
        public static SignInStatusKind lastKnownSignInStatus = SignInStatusKind.NONE;

        public GooglePlayServicesManager gpgsm;

        public PlayServicesManager(Activity activity)
        {
            gpgsm = GooglePlayServicesManager.instance;
            gpgsm.Init(activity);
            gpgsm.SignInFinished += OnSignInFinished;
        }

        static void OnSignInFinished(bool SignedIn)
        {
            lastKnownSignInStatus = SignedIn ? SignInStatusKind.SIGN_IN_SUCCEEDED : SignInStatusKind.SIGN_IN_FAILED;
        }

        public void SignIn()
        {
            if (gpgsm.IsSignedIn())
            {
                lastKnownSignInStatus = SignInStatusKind.SIGN_IN_SUCCEEDED;
                return;
            }
            lastKnownSignInStatus = SignInStatusKind.SIGNING_IN;
            gpgsm.SignIn();
        }

        public void SignOut()
        {
            gpgsm.SignOut();
            lastKnownSignInStatus = SignInStatusKind.NONE;
        }

        public bool IsSignedIn()
        {
            return gpgsm.IsSignedIn();
        }

        public string GetPlayerName()
        {
            return gpgsm.GetPlayerName();
        }

        public string GetPlayerUID()
        {
            return gpgsm.GetPlayerId();
        }
    }
}
