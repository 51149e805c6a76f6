// Stand-in for the containers and simple widgets of android.widget (LinearLayout, FrameLayout,
// RelativeLayout, ImageView, ProgressBar of Mono.Android): each container lays its children over its
// whole area (the device does not render, so only the tree and the views' state matter).
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            LayoutChildrenFilling(l, t, r, b);
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            LayoutChildrenFilling(l, t, r, b);
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            LayoutChildrenFilling(l, t, r, b);
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>The spinning drawable of an indeterminate bar.</summary>
        public Drawable IndeterminateDrawable { get; } = new Drawable();
    }
}
