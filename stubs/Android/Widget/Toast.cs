// Stand-in for android.widget.Toast (Android.Widget.Toast of Mono.Android): a short message; showing it
// prints "[toast] TEXT".
using Android.Content;
using Stubs;

namespace Android.Widget
{
    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// The duration is ignored here, whereas Android shows the toast for that length.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return new Toast(context.GetString(resId));
        }

        public void Show()
        {
            Device.Event("toast", text);
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }
}
