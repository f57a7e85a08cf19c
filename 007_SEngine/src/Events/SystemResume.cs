using System;

namespace SEngine.Events
{
    /// <summary>
    /// Suspend and resume from the platform. On resume the orientation flip is raised for the
    /// next frame so that screens lay themselves out again.
    /// </summary>
    public static class SystemResume
    {
        public static bool IsInBackground;
        public static DateTime EnteredBackgroundAt;
        public static TimeSpan LastTimeInBackground;

        public static void OnSystemEnterBackground()
        {
            IsInBackground = true;
            EnteredBackgroundAt = DateTime.UtcNow;
        }
        public static void OnSystemResumeFromSuspended()
        {
            if (IsInBackground)
            {
                LastTimeInBackground = DateTime.UtcNow - EnteredBackgroundAt;
            }
            IsInBackground = false;
            Orientation.SetRotationToFlipNextFrame();
        }
    }
}
