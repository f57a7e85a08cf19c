// Stands in for the ad service's client library (namespace SpringAdvert): rewarded video ads and
// interstitials. The service always has an ad once fetched (HasFill) and the viewer watches a played ad
// to the end (ViewerOutcome) before the game runs on, so the caller then reads the result the real service
// reports after viewing; tests may set either to reach the other branches.
using Android.App;

namespace SpringAdvert
{
    // The callers were written against several versions of the service, which named the same outcome
    // differently; those names share one value here.
    public enum AdvertResult
    {
        None,
        NotTriggered,
        Showing,
        Displaying = Showing,
        Active = Showing,
        NotFinished = Showing,
        Success,
        Succeeded = Success,
        Completed = Success,
        Viewed = Success,
        AllowReward = Success,
        Cancelled,
        Exited,
        Failed,
        Failure = Failed,
        Error = Failed,
        NotAvailable,
        NoAdAvailable = NotAvailable,
        ErrorOk,
        ErrorAlreadyShowing,
        ErrorNotAvailable,
        ErrorConnection,
        InvalidIdentifier,
        WatchingLimitReached,
        CompletedWithUnknownError,
    }

    public static class AdvertManager
    {
        // The service has an ad to give whenever one is fetched.
        public static bool HasFill = true;
        // What the viewer does with a played video ad.
        public static AdvertResult ViewerOutcome = AdvertResult.Success;

        static bool initialized;
        static bool paused;
        static bool videoFetched;
        static bool interstitialFetched;
        static AdvertResult videoResult = AdvertResult.NotTriggered;
        static AdvertResult interstitialResult = AdvertResult.NotTriggered;

        public static void Initialize(Activity activity, string videoUnitId, string interstitialUnitId, string appId)
        {
            initialized = true;
            videoFetched = false;
            interstitialFetched = false;
            videoResult = AdvertResult.NotTriggered;
            interstitialResult = AdvertResult.NotTriggered;
        }

        public static void FetchVideoAds()
        {
            videoFetched = initialized;
        }

        public static void FetchInterstitials()
        {
            interstitialFetched = initialized;
        }

        // Runs the service's callbacks each frame; the stand-in answers at once, so there is nothing to run.
        public static void Update()
        {
        }

        public static void OnAppPause() { paused = true; }
        public static void OnAppResume() { paused = false; }

        public static void OnAppDestroy()
        {
            initialized = false;
            videoFetched = false;
            interstitialFetched = false;
        }

        public static bool ThereAreVideoAdsToShow()
        {
            return initialized && !paused && videoFetched && HasFill;
        }

        public static bool ThereAreInterstitialAdsToShow()
        {
            return initialized && !paused && interstitialFetched && HasFill;
        }

        // The ad plays full screen; the result is there when the call returns.
        public static void PlayVideoAd()
        {
            videoResult = ThereAreVideoAdsToShow() ? ViewerOutcome : AdvertResult.NotAvailable;
        }

        // The viewer closes the interstitial.
        public static void ShowInterstitialAdvert()
        {
            interstitialResult = ThereAreInterstitialAdsToShow() ? AdvertResult.Completed : AdvertResult.NotAvailable;
        }

        // With takeResult the result is handed over once and the service goes back to NotTriggered.
        public static AdvertResult GetAdvertResult(bool takeResult)
        {
            AdvertResult result = videoResult;
            if (takeResult)
            {
                videoResult = AdvertResult.NotTriggered;
            }
            return result;
        }

        public static AdvertResult GetInterstitialResult()
        {
            return interstitialResult;
        }
    }
}
