/*
 * Android entry activity that starts the game and passes Android lifecycle callbacks on to the
 * game's services. OnCreate sets up crash reporting, the cloud-save image, and the social, advert
 * and helper services. It then builds Game1, makes the game's view the activity's content, starts
 * the game and switches the window to immersive full screen. Later callbacks forward pause,
 * resume, destroy and activity results to the service managers and raise SEngine's background and
 * resume events. The static saveBitmap and Game1.refMainActivity give other code access to this
 * activity after startup.
 */
#region Using Statements
using System;
using System.Diagnostics;
using System.Xml.Serialization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;

using SEngine;
using BrasaVel;
using SpringAdvert;
using BrasaVel.CloudSave;
using GooglePlayServices;
using TaldeVan;

using DesertIslandFishing;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.Audio;
using DesertIslandFishing.FishingGameMode;
using DesertIslandFishing.GameText;
using DesertIslandFishing.FishingGameMode.FishCatch;
using DesertIslandFishing.FishingGameMode.GameController.CastingMechanic;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.GeneralUI.ObjectiveSystem;
using TRC_Helper;

using HockeyAppWrapper;
using Game1 = DesertIslandFishing.Game1;


#endregion



namespace DesertIslandFishing_Android
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    /// 

    [Activity(Label = "Desert Island Fishing", MainLauncher = true, Icon = "@drawable/icon",
            Name = "desertislandfishing_android.MainActivity",
    AlwaysRetainTaskState = true,
    LaunchMode = Android.Content.PM.LaunchMode.SingleTask,
    ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
    ConfigurationChanges = Android.Content.PM.ConfigChanges.Mcc | Android.Content.PM.ConfigChanges.Mnc | Android.Content.PM.ConfigChanges.Locale | Android.Content.PM.ConfigChanges.Touchscreen | Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Navigation | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenLayout | Android.Content.PM.ConfigChanges.UiMode | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.SmallestScreenSize | Android.Content.PM.ConfigChanges.Density | Android.Content.PM.ConfigChanges.LayoutDirection | Android.Content.PM.ConfigChanges.FontScale)]
    public class MainActivity : Microsoft.Xna.Framework.AndroidGameActivity
    {
        /// <summary>
        /// The single game instance, created in OnCreate and kept for the life of the activity.
        /// </summary>
        Game1 game;

        public const string SPRINGADVERT_ID = "SPRINGADVERT_ID_PLACEHOLDER";
        public const string ADMOB_VIDEO_ID = "ADMOB_VIDEO_UNIT_ID_PLACEHOLDER";
        public const string ADMOB_INTERSTITIAL_ID = "ADMOB_INTERSTITIAL_UNIT_ID_PLACEHOLDER";
        public const string ADMOB_APP_ID = "ADMOB_APP_ID_PLACEHOLDER";
        public const string HOCKEYAPP_APPID = "HOCKEYAPP_APP_ID_PLACEHOLDER";

        /// <summary>
        /// Decoded once in OnCreate and held statically; it is the image handed to
        /// SocialManagerMain for cloud saves.
        /// </summary>
        public static Bitmap saveBitmap;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            HockeyManager.InitHockey(this, HOCKEYAPP_APPID);

            // Decoding has to come before CloudSaveImage below, which receives this bitmap.
            saveBitmap = BitmapFactory.DecodeResource(this.Resources, Resource.Drawable.savethegameSmall);
            SocialManagerMain.OnCreate_Android(this);
            SocialManagerMain.CloudSaveImage(MainActivity.saveBitmap);

            this.InitSpringAdvert();

            TRC_Helper.MobileHelper.InitMobileHelper(this);

            // Set before Game1 is constructed so the game begins in splash-screen setup.
            Game1.gamestate = GAMESTATE.SplashScreenSetUp;

            game = new Game1();
            game.graphics.IsFullScreen = true;
            game.graphics.PreferredBackBufferHeight = game.Window.ClientBounds.Width;
            game.graphics.PreferredBackBufferWidth = game.Window.ClientBounds.Height;
            game.graphics.SupportedOrientations = DisplayOrientation.Portrait;
            game.graphics.ApplyChanges();

            // The game's Android view is fetched from its service container and becomes the
            // activity's content, so the game fills the activity.
            var view = game.Services.GetService<View>();
            this.SetContentView(view);

            // Stored before Run so game code holds a reference to this activity from its first
            // frame.
            Game1.refMainActivity = this;

            game.Run();

            // For full screen. Hides top bar and softkeys
            this.Window.DecorView.SetFitsSystemWindows(false);
            // The same flags are set again in OnResume.
            this.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(
                SystemUiFlags.LayoutHideNavigation |
                SystemUiFlags.LayoutFullscreen |
                SystemUiFlags.HideNavigation |
                SystemUiFlags.ImmersiveSticky |
                SystemUiFlags.Fullscreen);

            // After Run, the graphics device manager is looked up from the service container and
            // full screen is set on it once more; if the lookup returns null, this step is
            // skipped.
            GraphicsDeviceManager graphics = (GraphicsDeviceManager)game.Services.GetService(typeof(IGraphicsDeviceManager));
            if (graphics != null)
            {
                graphics.IsFullScreen = true;
            }
        }

        /// <summary>
        /// Results from activities started by the service libraries arrive here, and each of the
        /// three managers receives the same request code, result code and intent in turn.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            SocialManagerMain.OnActivityResult(requestCode, resultCode, data);
            GooglePlayServicesManager.instance.OnActivityResult(requestCode, resultCode, data);
            TaldeVanManager.Instance.OnActivityResult(requestCode, resultCode, data);
        }


        /// <summary>
        /// Opens an email composer through an ACTION_SEND intent with recipient, subject and a
        /// starter body filled in; the message/rfc822 type marks the content as an email message.
        /// </summary>
        public void PopEmail()
        {
            Intent email = new Intent(Intent.ActionSend);
            email.PutExtra(Intent.ExtraEmail, new string[] { "support@studio.example" });
            email.PutExtra(Intent.ExtraSubject, "Desert Island Fishing - Enquiry");
            email.PutExtra(Intent.ExtraText, "Hi Support Team, \n\nI have something I'd like to ask about this game!\n\n");
            email.SetType("message/rfc822");
            StartActivity(email);
        }
        /// <summary>
        /// Advert cleanup runs after the base activity teardown.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            AdvertManager.OnAppDestroy();
        }
        protected override void OnStart()
        {
            base.OnStart();
        }
        protected override void OnStop()
        {
            base.OnStop();
        }

        #region On App Pause Resume Sleep, inc suspend

        /// <summary>
        /// Resume notifies the advert, TaldeVan and cloud-save managers, then reapplies the
        /// immersive flags from OnCreate each time the activity returns to the foreground.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            AdvertManager.OnAppResume();
            TaldeVanManager.Instance.OnResume(this);
            CloudSaveManager.OnAppResume();
            this.Window.DecorView.SetFitsSystemWindows(false);
            this.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(
                SystemUiFlags.LayoutHideNavigation |
                SystemUiFlags.LayoutFullscreen |
                SystemUiFlags.HideNavigation |
                SystemUiFlags.ImmersiveSticky |
                SystemUiFlags.Fullscreen);
        }
        /// <summary>
        /// Pause is forwarded only to the advert and cloud-save managers; TaldeVan gets a resume
        /// call here but no pause.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            AdvertManager.OnAppPause();
            CloudSaveManager.OnAppPause();
        }

        /// <summary>
        /// The Activity attribute lists these configuration changes, so Android calls this method
        /// instead of recreating the activity, and the running game survives them; only the base
        /// handler runs.
        /// </summary>
        public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
        }

        /// <summary>
        /// Levels at or above TrimMemory.Background only write a console warning; nothing is
        /// released here.
        /// </summary>
        public override void OnTrimMemory(TrimMemory level)
        {
            base.OnTrimMemory(level);
            if (level >= TrimMemory.Background)
            {
                Console.WriteLine("ALERT: low memory");
            }

        }
        /// <summary>
        /// Stays false until the first OnPostResume, so the launch-time resume is not treated as a
        /// return from suspension.
        /// </summary>
        bool bWasPostResumeCalledAtLeastOnce = false;
        protected override void OnPostResume()
        {
            base.OnPostResume();

            // Only the second and later post-resumes raise the resume event, because the flag is
            // still false on launch.
            if (bWasPostResumeCalledAtLeastOnce)
            {
                SEngine.Events.SystemResume.OnSystemResumeFromSuspended();
            }

            bWasPostResumeCalledAtLeastOnce = true;
        }
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Raises the enter-background event, the counterpart of the resume event raised in
            // OnPostResume.
            SEngine.Events.SystemResume.OnSystemEnterBackground();
        }

        #endregion On App Pause Resume Sleep, inc suspend

        #region SpringAdvert

        /* SpringAdvert */
        private void InitSpringAdvert()
        {
            // Preload adverts
            AdvertManager.Initialize(this, MainActivity.ADMOB_VIDEO_ID, MainActivity.ADMOB_INTERSTITIAL_ID, MainActivity.ADMOB_APP_ID);
            // Called once from OnCreate; Initialize receives the video, interstitial and app IDs
            // before either fetch starts.
            AdvertManager.FetchVideoAds();
            AdvertManager.FetchInterstitials();
        }

        #endregion SpringAdvert
    }
}
