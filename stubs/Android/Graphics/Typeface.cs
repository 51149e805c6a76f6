// Stand-in for android.graphics.Typeface (Android.Graphics of Mono.Android): a font, loaded from a font file
// among the app's assets, and its style.
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
    public class Typeface : Java.Lang.Object
    {
        Typeface(TypefaceStyle style)
        {
            Style = style;
        }

        public TypefaceStyle Style { get; }

        /// <summary>The font of the asset file; a missing asset throws.</summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            string file = mgr.PathOf(path);
            if (!File.Exists(file))
                throw new Java.Lang.RuntimeException("Font asset not found " + path);
            return new Typeface(TypefaceStyle.Normal);
        }

        /// <summary>The same font in another style.</summary>
        internal Typeface WithStyle(TypefaceStyle style)
        {
            return style == Style ? this : new Typeface(style);
        }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }
}
