// Stands in for Android starting the app: creates MainActivity and calls its lifecycle as Android would.
// On the desktop Game.Run blocks until the window closes, so OnStart, OnResume and OnPostResume come in the
// first frame, and OnPause, OnSaveInstanceState, OnStop and OnDestroy once the window has closed. The mouse
// acts as touch through SEngine's TouchInput.
using System.Linq;
using System.Reflection;
using Android.App;
using Android.OS;
using Microsoft.Xna.Framework;
using DesertIslandFishing_Android;

namespace Launcher
{
    public static class Program
    {
        public static void Main()
        {
            Run(new MainActivity());
        }

        /// <summary>Returns once the window has closed and the activity is destroyed.</summary>
        public static void Run(MainActivity activity)
        {
            Game game = null;
            // SetContentView is MainActivity's last call before game.Run().
            Activity.ContentViewSet += (sender, view) =>
            {
                if (sender != activity)
                {
                    return;
                }
                game = (Game)typeof(MainActivity).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .First(f => typeof(Game).IsAssignableFrom(f.FieldType)).GetValue(activity);
                // A window rather than the whole screen, showing the pointer that stands for the finger.
                GraphicsDeviceManager graphics = (GraphicsDeviceManager)game.Services.GetService(typeof(IGraphicsDeviceManager));
                graphics.IsFullScreen = false;
                graphics.ApplyChanges();
                game.IsMouseVisible = true;
                game.Components.Add(new ActivityDriver(game, activity));
            };
            Activity.Finishing += sender => { if (sender == activity && game != null) game.Exit(); };

            activity.PerformCreate(null);
            activity.PerformPause();
            activity.PerformSaveInstanceState(new Bundle());
            activity.PerformStop();
            activity.PerformDestroy();
        }

        /// <summary>
        /// First frame: brings the activity to the front. Later frames: hands it the results of the screens it
        /// started (purchase, sign-in).
        /// </summary>
        class ActivityDriver : GameComponent
        {
            readonly Activity activity;
            bool started;

            public ActivityDriver(Game game, Activity activity) : base(game)
            {
                this.activity = activity;
            }

            public override void Update(GameTime gameTime)
            {
                if (started)
                {
                    activity.PerformPendingActivityResults();
                    return;
                }
                started = true;
                activity.PerformStart();
                activity.PerformResume();
            }
        }
    }
}
