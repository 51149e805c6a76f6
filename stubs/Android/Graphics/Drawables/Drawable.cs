// Stand-in for android.graphics.drawable.Drawable (Android.Graphics.Drawables of Mono.Android): something
// drawable, with the colour filter it is drawn through.
namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
        }
    }
}
