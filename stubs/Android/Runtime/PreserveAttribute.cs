// Stands in for Android.Runtime's PreserveAttribute (Xamarin.Android), which keeps members the linker
// would strip; on the desktop there is no linker, so the attribute only carries its settings.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }
}
