// Stands in for Android.Runtime's GeneratedEnumAttribute and ResourceIdManager (Xamarin.Android).
// GeneratedEnum only marks a binding parameter; resource ids need no update on the desktop.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
