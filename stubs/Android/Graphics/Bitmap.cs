// Stand-in for android.graphics.Bitmap (Android.Graphics of Mono.Android): an image; the device renders
// nothing, so none is ever made (a page's favicon is null).
namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
        Bitmap()
        {
        }
    }
}
