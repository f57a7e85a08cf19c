// Stands in for the crash-report and analytics wrapper (namespace HockeyAppWrapper, on the HockeyApp SDK):
// nothing is sent; events are recorded and the calls return.
using System.Collections.Generic;
using Android.App;

namespace HockeyAppWrapper
{
    public static class HockeyManager
    {
        public static string AppId { get; private set; }
        // Each tracked event: its name and properties (null when none were given).
        public static readonly List<KeyValuePair<string, Dictionary<string, string>>> TrackedEvents = new List<KeyValuePair<string, Dictionary<string, string>>>();

        public static void InitHockey(Activity activity, string appId)
        {
            AppId = appId;
        }

        public static void HockeyTrackEvent(string eventName)
        {
            HockeyTrackEvent(eventName, null);
        }

        public static void HockeyTrackEvent(string eventName, Dictionary<string, string> properties)
        {
            lock (TrackedEvents)
            {
                TrackedEvents.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, properties));
            }
        }
    }
}
