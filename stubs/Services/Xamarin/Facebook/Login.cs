// Stands in for the Facebook SDK's login (Xamarin.Facebook.Login): LogInWithReadPermissions shows
// Facebook's login screen, whose answer comes back through the activity's OnActivityResult to the callback
// manager. The player's answer is set by the caller (PlayerLogsIn; default: the player cancels).
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Xamarin.Facebook.Login
{
    public class LoginResult : Java.Lang.Object
    {
        public AccessToken AccessToken { get; private set; }

        public LoginResult(AccessToken accessToken)
        {
            AccessToken = accessToken;
        }
    }

    public class LoginManager
    {
        public const int LoginRequestCode = 64206;

        // The player's answer on the login screen, and the account then logged in.
        public static bool PlayerLogsIn = false;
        public static string PlayerName = "Player";
        public static string PlayerId = "10000000000000";
        public static string PlayerToken = "EAAB-stand-in-token";

        static readonly LoginManager instance = new LoginManager();
        public static LoginManager Instance { get { return instance; } }

        public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback)
        {
            CallbackManagerImpl impl = callbackManager as CallbackManagerImpl;
            if (impl == null)
            {
                return;
            }
            impl.RegisterCallback(LoginRequestCode, (resultCode, data) =>
            {
                if (resultCode == (int)Result.Ok)
                {
                    AccessToken.CurrentAccessToken = new AccessToken(PlayerToken, PlayerId);
                    Profile.CurrentProfile = new Profile(PlayerId, PlayerName);
                    callback.OnSuccess(new LoginResult(AccessToken.CurrentAccessToken));
                }
                else
                {
                    callback.OnCancel();
                }
                return true;
            });
        }

        public void LogInWithReadPermissions(Activity activity, ICollection<string> permissions)
        {
            activity.PostActivityResult(LoginRequestCode, PlayerLogsIn ? Result.Ok : Result.Canceled, new Intent());
        }

        public void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
            Profile.CurrentProfile = null;
        }
    }
}
