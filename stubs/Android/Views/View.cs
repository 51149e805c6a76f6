// Stand-in for android.view.View (Android.Views.View of Mono.Android): a view of a screen, made in code or
// from a layout element (android:id, android:visibility, android:onClick of its XML); it keeps its
// visibility and click handlers. A visibility change of a view with an id prints "[view] ID visible|invisible|gone".
// The device has no renderer: views are laid out, never drawn.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Java.Interop;
using Stubs;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        internal const int NoId = -1;

        ViewStates visibility = ViewStates.Visible;
        IOnTouchListener touchListener;
        readonly string onClick;

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public View(Context context) : this(context, null)
        {
        }

        public View(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyle)
        {
            Context = context;
            if (attrs is XmlAttributeSet xml)
            {
                IdName = Device.IdNameOf(xml.GetAndroidAttribute("id"));
                if (IdName != null)
                    Id = Device.ResourceId("Id", IdName) ?? NoId;
                string v = xml.GetAndroidAttribute("visibility");
                if (v != null)
                    visibility = v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                onClick = xml.GetAndroidAttribute("onClick");
            }
        }

        public Context Context { get; }

        public int Id { get; set; } = NoId;

        /// <summary>The name of the view's id in its layout (android:id="@+id/NAME"), else of its Resource.Id.</summary>
        internal string IdName { get; private set; }

        internal string Name => IdName ?? (Id != NoId ? Device.ResourceName("Id", Id) : null);

        /// <summary>The layout the view was inflated from, when it is the root of one.</summary>
        internal string LayoutName { get; set; }

        internal ViewGroup ParentGroup { get; set; }

        /// <summary>The action bar's custom view in a window's decor.</summary>
        internal bool IsActionBarView { get; set; }

        public ViewStates Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value)
                    return;
                visibility = value;
                if (Name != null)
                    Device.Event("view", Name + " " + value.ToString().ToLowerInvariant());
            }
        }

        public event EventHandler Click;

        /// <summary>Runs the view's click handlers (and its android:onClick method).</summary>
        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            if (onClick == null)
                return;
            var method = Context.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(m => m.GetCustomAttribute<ExportAttribute>() is ExportAttribute export && (export.Name ?? m.Name) == onClick
                    && m.GetParameters() is var p && p.Length == 1 && p[0].ParameterType == typeof(View));
            if (method == null)
                throw new InvalidOperationException("Could not find method " + onClick + "(View) in " + Context.GetType().FullName + " for onClick");
            method.Invoke(Context, new object[] { this });
        }

        public void SetOnTouchListener(IOnTouchListener l)
        {
            touchListener = l;
        }

        /// <summary>A finger taps the view's middle: the touch listener sees it go down and up; unless it takes them, the view is clicked.</summary>
        internal void Tap()
        {
            float x = (Right - Left) / 2f, y = (Bottom - Top) / 2f;
            bool taken = touchListener != null && touchListener.OnTouch(this, new MotionEvent(MotionEventActions.Down, x, y));
            taken = touchListener != null && touchListener.OnTouch(this, new MotionEvent(MotionEventActions.Up, x, y)) || taken;
            if (!taken)
                PerformClick();
        }

        public void SetBackgroundColor(Color color)
        {
        }

        public void SetLayerType(LayerType layerType, Paint paint)
        {
        }

        public ScrollbarStyles ScrollBarStyle { get; set; }

        public bool ScrollbarFadingEnabled { get; set; }

        /// <summary>Asks for a redraw; the device draws nothing.</summary>
        public void PostInvalidate()
        {
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        public void Layout(int l, int t, int r, int b)
        {
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            OnLayout(changed, l, t, r, b);
        }

        internal int Left { get; private set; }
        internal int Top { get; private set; }
        internal int Right { get; private set; }
        internal int Bottom { get; private set; }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        public View FindViewById(int id)
        {
            return Find(v => v.Id == id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        /// <summary>This view or the first view below it (depth first) that matches.</summary>
        internal View Find(Func<View, bool> match)
        {
            return match(this) ? this : (this as ViewGroup)?.Descendants().FirstOrDefault(match);
        }

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum LayerType
    {
        None = 0,
        Software = 1,
        Hardware = 2,
    }

    public enum ScrollbarStyles
    {
        InsideOverlay = 0,
    }
}
