// Stands in for Android.Content (Xamarin.Android): Context, Intent, the dialog interfaces, the service
// connection type and TrimMemory. No other app runs here: StartActivity only keeps the intent.
using System.Collections.Generic;

namespace Android.Content
{
    public enum TrimMemory
    {
        Background = 40,
    }

    public interface IDialogInterface
    {
        void Dismiss();
    }

    public interface IDialogInterfaceOnClickListener
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    // A connection to a bound service; nothing is bound on the desktop.
    public interface IServiceConnection
    {
    }

    public class Context
    {
        readonly Android.Content.Res.Resources resources = new Android.Content.Res.Resources();

        public Android.Content.Res.Resources Resources { get { return resources; } }

        // The intent of the last StartActivity call (e.g. the e-mail app); no other app is started.
        public Intent LastStartedActivity { get; private set; }

        public void StartActivity(Intent intent)
        {
            LastStartedActivity = intent;
        }

        public void UnbindService(IServiceConnection conn)
        {
        }
    }

    public class Intent
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent() { }
        public Intent(string action) { Action = action; }

        public string Action { get; set; }
        public string Type { get; private set; }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, string[] value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }

        public int GetIntExtra(string name, int defaultValue)
        {
            object v;
            return extras.TryGetValue(name, out v) && v is int ? (int)v : defaultValue;
        }

        public string GetStringExtra(string name)
        {
            object v;
            return extras.TryGetValue(name, out v) ? v as string : null;
        }

        public string[] GetStringArrayExtra(string name)
        {
            object v;
            return extras.TryGetValue(name, out v) ? v as string[] : null;
        }
    }
}
