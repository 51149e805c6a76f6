// Stand-in for android.app.ActionBar (Android.App.ActionBar of Mono.Android): the bar at the top of an
// activity's window; its custom view (a layout of the app) is part of the window's views.
using Stubs;

namespace Android.App
{
    public class ActionBar : Java.Lang.Object
    {
        readonly Activity activity;

        internal ActionBar(Activity activity)
        {
            this.activity = activity;
        }

        public void SetDisplayShowHomeEnabled(bool showHome)
        {
        }

        public void SetDisplayShowTitleEnabled(bool showTitle)
        {
        }

        public void SetDisplayShowCustomEnabled(bool showCustom)
        {
        }

        public void SetCustomView(int resId)
        {
            activity.Window.SetActionBarView(Device.Inflate(activity, resId));
        }
    }
}
