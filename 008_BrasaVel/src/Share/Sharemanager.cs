using Android.App;
using Android.Content;
using BrasaVel.ScreenGrab;

namespace BrasaVel.Share
{
    /// <summary>
    /// Shares a screenshot: asks for a shot of the next frame, then, once it is taken, hands it to
    /// the platform's share screen.
    /// </summary>
    public class Sharemanager
    {
        public ShareState sharestate = ShareState.None;
        ShareTarget sharetarget = ShareTarget.None;

        public static Activity activity;
        public static string ShareText = "";

        /// <summary>
        /// The intent last handed to the share screen; null until something was shared.
        /// </summary>
        public Intent LastShareIntent;

        public void takeScreenShotNowAndShare(ShareTarget _sharetarget)
        {
            sharetarget = _sharetarget;
            sharestate = ShareState.WaitingToDoSCreenShotGrab;
        }

        public void UpdateShareManager(ScreenShotManager screenshotmanager)
        {
            if (sharestate == ShareState.WaitingToDoSCreenShotGrab)
            {
                screenshotmanager.takeScreenShotNow();
                sharestate = ShareState.WaitingForScreenShotToCompleteBeforeShare;
            }
            else if (sharestate == ShareState.WaitingForScreenShotToCompleteBeforeShare && screenshotmanager.screenshotstate == ScreenShotState.ShotTaken)
            {
                Intent intent = new Intent(Intent.ActionSend);
                intent.PutExtra(Intent.ExtraText, ShareText);
                intent.PutExtra("target", sharetarget.ToString());
                LastShareIntent = intent;
                if (activity != null)
                {
                    activity.StartActivity(intent);
                }
                screenshotmanager.screenshotstate = ScreenShotState.None;
                sharestate = ShareState.None;
            }
        }
    }
}
