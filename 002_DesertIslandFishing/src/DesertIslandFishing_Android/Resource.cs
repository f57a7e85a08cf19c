// Stands in for the resource ids Android generates for the app's drawables (Resources/Resource.designer.cs),
// which the Android build writes and the repository does not hold. Only the drawables the code and the
// [Activity] attribute name are listed.
namespace DesertIslandFishing_Android
{
    public partial class Resource
    {
        public partial class Drawable
        {
            public const int icon = 0x7f020000;
            public const int savethegameSmall = 0x7f020001;
        }
    }
}
