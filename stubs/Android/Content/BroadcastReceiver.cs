// Stand-in for android.content.BroadcastReceiver (Android.Content of Mono.Android): gets the broadcasts its
// registration's filter matches, on the UI thread.
using System;

namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
    }
}
