// Stand-in for android.widget.PopupWindow (Android.Widget.PopupWindow of Mono.Android): a view shown over
// a window at a point. Showing prints "[popup] LAYOUT at X,Y", dismissing "[popup] LAYOUT closed"; the
// back key dismisses a focusable popup, its views can be tapped.
using Android.Views;
using Stubs;

namespace Android.Widget
{
    public class PopupWindow : Java.Lang.Object
    {
        readonly View contentView;

        public PopupWindow(View contentView, int width, int height, bool focusable)
        {
            this.contentView = contentView;
            Focusable = focusable;
        }

        internal View ContentView => contentView;

        internal bool Focusable { get; }

        public bool OutsideTouchable { get; set; }

        public bool IsShowing { get; private set; }

        public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y)
        {
            if (IsShowing)
                return;
            IsShowing = true;
            Device.PopupShown(this);
            Device.Event("popup", (contentView.LayoutName ?? contentView.GetType().Name) + " at " + x + "," + y);
        }

        public void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            Device.PopupGone(this);
            Device.Event("popup", (contentView.LayoutName ?? contentView.GetType().Name) + " closed");
        }
    }
}
