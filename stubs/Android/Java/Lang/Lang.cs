// Stands in for Java.Lang.Object (Xamarin.Android), the base of classes Android holds as Java objects.
namespace Java.Lang
{
    public class Object
    {
    }
}
