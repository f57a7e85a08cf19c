// Stands in for MonoGame's Microsoft.Xna.Framework.AndroidGameActivity (MonoGame for Android), the Activity
// a game's MainActivity derives from. On the desktop the game runs in a DesktopGL window; the activity only
// carries the lifecycle (see Android.App.Activity).
namespace Microsoft.Xna.Framework
{
    public class AndroidGameActivity : Android.App.Activity
    {
    }
}
