using Android.App;

namespace TRC_Helper
{
    /// <summary>
    /// Keeps the game's activity so that the game can close itself.
    /// </summary>
    public static class MobileHelper
    {
        static Activity activity;

        public static void InitMobileHelper(Activity _activity)
        {
            activity = _activity;
        }

        /// <summary>
        /// Finishing the activity ends the game.
        /// </summary>
        public static void QuitMobileGame()
        {
            if (activity != null)
            {
                activity.Finish();
            }
        }
    }
}
