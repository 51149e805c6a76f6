// Stand-in for android.graphics.drawable.Drawable (Android.Graphics.Drawables of Mono.Android): something
// drawable, with the colour filter it is drawn through.
namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal Color? FilterColor { get; private set; }
        internal PorterDuff.Mode FilterMode { get; private set; }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
            FilterColor = color;
            FilterMode = mode;
        }
    }
}
