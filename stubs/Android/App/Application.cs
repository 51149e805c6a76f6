// Stand-in for android.app.Application (Android.App.Application of Mono.Android): the app's process-wide
// context; the device creates the app's [Application] class at start and sets Context to it.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public class Application : Context
    {
        static Context context;

        public Application()
        {
        }

        public Application(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>The application's context (null before the process started).</summary>
        public static Context Context
        {
            get { return context; }
            internal set { context = value; }
        }

        public virtual void OnCreate()
        {
        }
    }
}
