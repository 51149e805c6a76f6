// Stand-in for android.widget.TextView and Button (Android.Widget of Mono.Android): a view showing text
// (android:text of its XML, a @string/ reference resolved) in a typeface. A text change of a view with an
// id prints "[view] ID text: TEXT".
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Stubs;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TextView(Context context) : this(context, null)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            if (attrs is XmlAttributeSet xml)
                text = Device.ResolveValue(xml.GetAndroidAttribute("text")) ?? "";
        }

        public string Text
        {
            get { return text; }
            set
            {
                value = value ?? "";
                if (text == value)
                    return;
                text = value;
                if (Name != null)
                    Device.Event("view", Name + " text: " + value);
            }
        }

        public void SetText(int resid)
        {
            Text = Context.GetString(resid);
        }

        public Typeface Typeface { get; private set; }

        /// <summary>Sets the typeface, in the given style.</summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            Typeface = tf?.WithStyle(style);
        }
    }

    public class Button : TextView
    {
        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
