/*
 * A TextView that loads its typeface from an asset path given in the layout's CustomFonts font
 * attribute. The inflation constructor reads that attribute and passes it to SetCustomFont, which
 * can also be called later with another path.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using ZalneNix.droid;

namespace ObmeRen
{
    public class CustomTextView : TextView
    {
        protected CustomTextView (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public CustomTextView (Context context) : this (context, null)
        {
        }

        public CustomTextView (Context context, IAttributeSet attrs) : this (context, attrs, 0)
        {
        }

        public CustomTextView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
        {
            TypedArray array = context.ObtainStyledAttributes (attrs, Resource.Styleable.CustomFonts);
            var asset = array.GetString (Resource.Styleable.CustomFonts_font);
            SetCustomFont (asset);
            // Recycle returns the TypedArray to the shared pool once the attribute has been read.
            array.Recycle ();
        }

        /// <summary>
        /// A path that fails to load throws, and the exception is caught, so the current typeface
        /// is left unchanged. A loaded typeface keeps the current style, such as bold or italic.
        /// </summary>
        public void SetCustomFont (string asset)
        {
            Typeface typeface = null;
            try {
                typeface = Typeface.CreateFromAsset (Context.Assets, asset);
            } catch (System.Exception) {
                return;
            }
            if (typeface == null) {
                return;
            }
            var style = TypefaceStyle.Normal;
            if (Typeface != null) {
                style = Typeface.Style;
            }
            SetTypeface (typeface, style);
        }
    }
}
