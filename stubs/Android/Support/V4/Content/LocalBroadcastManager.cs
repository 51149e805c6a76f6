// Stand-in for Android.Support.V4.Content.LocalBroadcastManager (Android Support v4): the app process's own
// broadcasts; nothing on the device sends one, so registering a receiver does nothing.
using Android.Content;

namespace Android.Support.V4.Content
{
    public sealed class LocalBroadcastManager : Java.Lang.Object
    {
        static LocalBroadcastManager instance;

        public static LocalBroadcastManager GetInstance(Context context)
        {
            lock (typeof(LocalBroadcastManager))
                return instance ?? (instance = new LocalBroadcastManager());
        }

        public void RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
        }

        public void UnregisterReceiver(BroadcastReceiver receiver)
        {
        }
    }
}
