// Stand-in for android.view.LayoutInflater (Android.Views.LayoutInflater of Mono.Android): makes the views
// of a layout of the app (Resources/layout/NAME.xml in its output folder).
using Android.Content;
using Stubs;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        /// <summary>The layout's root view; when attached to root, root is returned.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Device.Inflate(context, resource);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }
    }
}
