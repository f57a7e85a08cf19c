// Stands in for Android.Views (Xamarin.Android): View, the activity's Window and the system UI flags
// MainActivity sets for full screen. The desktop window has no system bars; the values are only kept.
namespace Android.Views
{
    public enum SystemUiFlags
    {
        HideNavigation = 2,
        Fullscreen = 4,
        LayoutHideNavigation = 512,
        LayoutFullscreen = 1024,
        ImmersiveSticky = 4096,
    }

    // Set from SystemUiFlags by a cast.
    public enum StatusBarVisibility
    {
    }

    public class View
    {
        public bool FitsSystemWindows { get; private set; }
        public StatusBarVisibility SystemUiVisibility { get; set; }

        public void SetFitsSystemWindows(bool fitSystemWindows)
        {
            FitsSystemWindows = fitSystemWindows;
        }
    }

    public class Window
    {
        readonly View decorView = new View();

        public View DecorView { get { return decorView; } }
    }
}
