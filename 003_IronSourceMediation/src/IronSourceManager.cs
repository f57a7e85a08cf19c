/*
 * Wraps the IronSource mediation SDK for an Android app, offering load, show and readiness checks
 * for interstitial and rewarded video ads. Constructing the manager registers a rewarded-video
 * listener that receives this instance. Init must then be called with an activity and app key, and
 * the activity's pause and resume are forwarded to the SDK. The last-result fields are internal,
 * so code in the same assembly can set them, and they are exposed to callers as ints.
 */
using Com.Ironsource.Mediationsdk;
using Com.Ironsource.Mediationsdk.Config;
using Com.Ironsource.Mediationsdk.Logger;
using Com.Ironsource.Mediationsdk.Sdk;
using Com.Ironsource.Mediationsdk.Server;
using Com.Ironsource.Mediationsdk.Utils;
using IronSourceMediation.Listeners;

namespace IronSourceMediation
{
    public class IronSourceManager
    {
        static string XAMARIN_FRAMEWORK_VERSION = "10.0";

        internal AdvertResult lastRewardedVideoResult, lastInterstitialResult;

        static float updateRefreshTime = 60;

        RewardedVideoAdListener listener;

        public bool IsInterstitialLoaded => IronSource.IsInterstitialReady;

        public bool IsRewardedVideoLoaded => IronSource.IsRewardedVideoAvailable;

        /// <summary>
        /// The cast gives the enum's underlying value.
        /// </summary>
        public int LastInterstitialResult => (int)lastInterstitialResult;

        public int LastRewardedVideoResult => (int)lastRewardedVideoResult;

        public IronSourceManager()
        {
            listener = new RewardedVideoAdListener(this);
            // The listener is registered here, so it is already in place when Init runs.
            IronSource.SetRewardedVideoListener(listener);
        }

        public void Init(Android.App.Activity activity, string appkey)
        {
            // The plugin data is written to the SDK config before Init is called.
            ConfigFile.GetConfigFile().SetPluginData("Xamarin", IronSourceUtils.SDKVersion, XAMARIN_FRAMEWORK_VERSION);
            IronSource.Init(activity, appkey, IronSource.AD_UNIT.RewardedVideo);

            IronSource.ShouldTrackNetworkState(activity, true);///TRACK NETWORK STATE
        }

        public void OnPause(Android.App.Activity activity)
        {
            IronSource.OnPause(activity);
        }

        public void OnResume(Android.App.Activity activity)
        {
            IronSource.OnResume(activity);
        }

        public void OnDestroy(Android.App.Activity activity)
        {
        }

        public void Update(float dt)
        {

        }

        public void EnableAutoFetch(bool enable) 
        {
        }

        public void EnableLogging(bool enable)
        {
        }

        public void RequestNewInterstitial()
        {
            IronSource.LoadInterstitial();
        }

        public void RequestNewRewardedVideo()
        {
        }

        public void SetAutoFetchTimer(float p0)
        {
        }

        public void ShowInterstitial()
        {
            IronSource.ShowInterstitial();
        }

        public void ShowRewardedVideo()
        {
            // The result is set before the show call, so reads during playback return
            // PreparingToPlay until it is changed.
            lastRewardedVideoResult = AdvertResult.PreparingToPlay;

            IronSource.ShowRewardedVideo();
        }
    }

}
