// Stand-in for android.view.Window (Android.Views.Window of Mono.Android): an activity's window: the decor
// view holding the action bar's custom view and the content (features and flags change nothing here).
using System.Linq;
using Android.Content;
using Android.Widget;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        readonly FrameLayout decor;
        bool hasContent, shown;

        internal Window(Context context)
        {
            decor = new FrameLayout(context);
        }

        public View DecorView => decor;

        /// <summary>Turns a feature on; only before the content is set.</summary>
        public bool RequestFeature(WindowFeatures featureId)
        {
            if (hasContent)
                throw new Java.Lang.RuntimeException("requestFeature() must be called before adding content");
            return true;
        }

        public void AddFlags(WindowManagerFlags flags)
        {
        }

        internal void SetContent(View view)
        {
            hasContent = true;
            foreach (var child in Enumerable.Range(0, decor.ChildCount).Select(decor.GetChildAt).Where(c => !c.IsActionBarView).ToList())
                decor.RemoveView(child);
            decor.AddView(view);
            if (shown)
                Show();
        }

        internal void SetActionBarView(View view)
        {
            view.IsActionBarView = true;
            decor.AddView(view);
        }

        /// <summary>
        /// The window comes on screen: its views are laid out over the display and the surfaces of its
        /// surface views are created (SurfaceCreated, SurfaceChanged).
        /// </summary>
        internal void Show()
        {
            shown = true;
            var metrics = new Android.Util.DisplayMetrics();
            decor.Layout(0, 0, metrics.WidthPixels, metrics.HeightPixels);
            foreach (var surface in decor.Descendants().OfType<SurfaceView>())
                surface.SurfaceHolder.Create(metrics.WidthPixels, metrics.HeightPixels);
        }

        /// <summary>The window goes off screen: the surfaces are destroyed.</summary>
        internal void Hide()
        {
            shown = false;
            foreach (var surface in decor.Descendants().OfType<SurfaceView>())
                surface.SurfaceHolder.Destroy();
        }
    }

    [System.Flags]
    public enum WindowFeatures
    {
        NoTitle = 1,
    }

    [System.Flags]
    public enum WindowManagerFlags
    {
        Fullscreen = 1024,
    }
}
