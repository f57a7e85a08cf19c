// Stands in for Android.Graphics' Bitmap and BitmapFactory (Xamarin.Android): the image MainActivity
// decodes from its resources and hands to the cloud save; no pixels are read here.
namespace Android.Graphics
{
    public class Bitmap
    {
        public int ResourceId { get; private set; }

        internal Bitmap(int resourceId)
        {
            ResourceId = resourceId;
        }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id)
        {
            return new Bitmap(id);
        }
    }
}
