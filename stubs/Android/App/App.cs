// Stands in for Android.App (Xamarin.Android): Activity with the lifecycle entry points Android calls,
// the [Activity] manifest attribute and Result. Android drives an activity from outside; here the launcher
// and tests do it through the Perform* methods, as Android's ActivityThread would.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    // Manifest entry of an activity; only carries its settings.
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label;
        public bool MainLauncher;
        public string Icon;
        public string Name;
        public bool AlwaysRetainTaskState;
        public Android.Content.PM.LaunchMode LaunchMode;
        public Android.Content.PM.ScreenOrientation ScreenOrientation;
        public Android.Content.PM.ConfigChanges ConfigurationChanges;
    }

    public class Activity : Context
    {
        // Raised by SetContentView, the last call MainActivity makes before Game.Run (which blocks on the desktop).
        public static event Action<Activity, View> ContentViewSet;
        // Raised by Finish: the launcher ends the game loop, as Android would close the activity.
        public static event Action<Activity> Finishing;

        readonly Window window = new Window();
        readonly List<Tuple<int, Result, Intent>> pendingResults = new List<Tuple<int, Result, Intent>>();
        bool resumed;

        public Window Window { get { return window; } }
        public bool IsFinishing { get; private set; }

        public void SetContentView(View view)
        {
            ContentViewSet?.Invoke(this, view);
        }

        public void Finish()
        {
            IsFinishing = true;
            Finishing?.Invoke(this);
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data) { }
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnTrimMemory(TrimMemory level) { }

        // What Android does to the activity, in the order it does it.
        public void PerformCreate(Bundle savedInstanceState) { OnCreate(savedInstanceState); }
        public void PerformStart() { OnStart(); }
        public void PerformRestart() { OnRestart(); OnStart(); }
        public void PerformResume() { OnResume(); OnPostResume(); resumed = true; }
        public void PerformPause() { resumed = false; OnPause(); }
        public void PerformSaveInstanceState(Bundle outState) { OnSaveInstanceState(outState); }
        public void PerformStop() { OnStop(); }
        public void PerformDestroy() { OnDestroy(); }
        public void PerformActivityResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }

        // A screen this activity started (store purchase, sign-in) has finished with this answer; Android hands it
        // to OnActivityResult when this activity comes back to the front.
        public void PostActivityResult(int requestCode, Result resultCode, Intent data)
        {
            lock (pendingResults)
            {
                pendingResults.Add(Tuple.Create(requestCode, resultCode, data));
            }
        }

        // Brings the activity back to the front after the screens it started: pause, their results, resume.
        // The launcher calls it between frames; returns false when nothing was waiting.
        public bool PerformPendingActivityResults()
        {
            List<Tuple<int, Result, Intent>> results;
            lock (pendingResults)
            {
                if (pendingResults.Count == 0)
                {
                    return false;
                }
                results = new List<Tuple<int, Result, Intent>>(pendingResults);
                pendingResults.Clear();
            }
            bool wasResumed = resumed;
            if (wasResumed)
            {
                PerformPause();
            }
            foreach (Tuple<int, Result, Intent> r in results)
            {
                OnActivityResult(r.Item1, r.Item2, r.Item3);
            }
            if (wasResumed)
            {
                PerformResume();
            }
            return true;
        }
    }
}
