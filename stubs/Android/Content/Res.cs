// Stands in for Android.Content.Res (Xamarin.Android): the app's Resources and a device Configuration,
// both handed on only.
namespace Android.Content.Res
{
    public class Resources
    {
    }

    public class Configuration
    {
    }
}
