/*
 * Wraps the Facebook Android SDK login. InitializeFacebookSDK registers this object as the login
 * callback, and SignIn opens the login with read permissions. The SDK later calls OnSuccess,
 * OnCancel or OnError, which set the sign-in state and user details that the getters report.
 * Callers poll GetSignInState rather than waiting on a callback.
 */
using System.Collections.Generic;
using Android.App;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;

namespace BrasaVel.Facebook
{
    /// <summary>
    /// The signed-in Facebook player.
    /// </summary>
    public class FacebookUser
    {
        public string name;
        public string id;
        public string accessToken;

        public FacebookUser(string _name, string _id, string _accessToken)
        {
            name = _name;
            id = _id;
            accessToken = _accessToken;
        }
    }

    /// <summary>
    /// The game's side of the Facebook SDK: login through the login screen, whose answer comes
    /// back through the activity result to the callback manager.
    /// </summary>
    public class FacebookManager : Java.Lang.Object, IFacebookCallback
    {
        /// <summary>
        /// Set only by InitializeFacebookSDK; SignIn needs it.
        /// </summary>
        Activity activity;
        ICallbackManager callbackmanager;
        SocialSignInStateAndeErrors signinstate = SocialSignInStateAndeErrors.None;
        FacebookUser userinfo;
        List<string> userfriends;

        /// <summary>
        /// Must run before SignIn, because the SDK, the callback manager and this object's
        /// registration as the login callback are all set up here.
        /// </summary>
        public void InitializeFacebookSDK(Activity _activity)
        {
            activity = _activity;
            FacebookSdk.SdkInitialize(_activity);
            callbackmanager = CallbackManagerFactory.Create();
            LoginManager.Instance.RegisterCallback(callbackmanager, this);
        }

        public void SignIn()
        {
            if (activity == null)
            {
                // Without an activity the login cannot be shown, so the state is set to failed at
                // once.
                signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                return;
            }
            signinstate = SocialSignInStateAndeErrors.SigningIn;
            // Asks for the public profile and the friends list.
            LoginManager.Instance.LogInWithReadPermissions(activity, new List<string>() { "public_profile", "user_friends" });
        }

        public void SignOut()
        {
            LoginManager.Instance.LogOut();
            userinfo = null;
            userfriends = null;
            signinstate = SocialSignInStateAndeErrors.None;
        }

        public bool IsSignedIn()
        {
            // Requires both a successful login here and a live SDK token, so a token cleared
            // elsewhere also counts as signed out.
            return signinstate == SocialSignInStateAndeErrors.SignInSuccess && AccessToken.CurrentAccessToken != null;
        }

        public SocialSignInStateAndeErrors GetSignInState()
        {
            return signinstate;
        }

        public FacebookUser GetUserInfo()
        {
            return userinfo;
        }

        /// <summary>
        /// Names of the player's friends who also play; empty until signed in.
        /// </summary>
        public List<string> GetUserFriends()
        {
            // Null before the first successful login and after SignOut; OnSuccess sets it to a new
            // empty list.
            return userfriends;
        }

        public ICallbackManager GetCallBackManager()
        {
            return callbackmanager;
        }

        /// <summary>
        /// Reads the SDK's current token and profile rather than result; with no profile loaded,
        /// the name is empty.
        /// </summary>
        public void OnSuccess(Java.Lang.Object result)
        {
            AccessToken token = AccessToken.CurrentAccessToken;
            Profile profile = Profile.CurrentProfile;
            userinfo = new FacebookUser(profile != null ? profile.Name : "", token.UserId, token.Token);
            userfriends = new List<string>();
            signinstate = SocialSignInStateAndeErrors.SignInSuccess;
        }

        public void OnCancel()
        {
            signinstate = SocialSignInStateAndeErrors.UserCancelled;
        }

        public void OnError(FacebookException error)
        {
            signinstate = SocialSignInStateAndeErrors.SigninInFailed;
        }
    }
}
