// Stands in for the Facebook SDK's Xamarin.Facebook namespace (Xamarin.Facebook.Android): SDK start-up,
// the callback manager that takes the login screen's activity result, the callback interface, the access
// token and the profile of the signed-in player.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Xamarin.Facebook
{
    public class FacebookException : Exception
    {
        public FacebookException(string message) : base(message) { }
    }

    public static class FacebookSdk
    {
        public static bool IsInitialized { get; private set; }

        public static void SdkInitialize(Context applicationContext)
        {
            IsInitialized = true;
        }
    }

    public interface IFacebookCallback
    {
        void OnSuccess(Java.Lang.Object result);
        void OnCancel();
        void OnError(FacebookException error);
    }

    public interface ICallbackManager
    {
        bool OnActivityResult(int requestCode, int resultCode, Intent data);
    }

    public static class CallbackManagerFactory
    {
        public static ICallbackManager Create()
        {
            return new CallbackManagerImpl();
        }
    }

    // Hands an activity result with a request code it registered to the callback registered for it.
    public class CallbackManagerImpl : ICallbackManager
    {
        readonly Dictionary<int, Func<int, Intent, bool>> callbacks = new Dictionary<int, Func<int, Intent, bool>>();

        public void RegisterCallback(int requestCode, Func<int, Intent, bool> callback)
        {
            callbacks[requestCode] = callback;
        }

        public bool OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            Func<int, Intent, bool> callback;
            return callbacks.TryGetValue(requestCode, out callback) && callback(resultCode, data);
        }
    }

    public class AccessToken : Java.Lang.Object
    {
        public static AccessToken CurrentAccessToken { get; set; }

        public string Token { get; private set; }
        public string UserId { get; private set; }

        public AccessToken(string token, string userId)
        {
            Token = token;
            UserId = userId;
        }
    }

    public class Profile : Java.Lang.Object
    {
        public static Profile CurrentProfile { get; set; }

        public string Id { get; private set; }
        public string Name { get; private set; }

        public Profile(string id, string name)
        {
            Id = id;
            Name = name;
        }
    }
}
