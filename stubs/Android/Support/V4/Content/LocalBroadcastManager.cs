// Stand-in for Android.Support.V4.Content.LocalBroadcastManager (Android Support v4): the app process's own
// broadcasts; keeps the receivers registered for them (nothing on the device sends one).
using System.Collections.Generic;
using Android.Content;

namespace Android.Support.V4.Content
{
    public sealed class LocalBroadcastManager : Java.Lang.Object
    {
        static LocalBroadcastManager instance;

        readonly List<(BroadcastReceiver Receiver, IntentFilter Filter)> receivers = new List<(BroadcastReceiver, IntentFilter)>();

        public static LocalBroadcastManager GetInstance(Context context)
        {
            lock (typeof(LocalBroadcastManager))
                return instance ?? (instance = new LocalBroadcastManager());
        }

        public void RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers)
                receivers.Add((receiver, filter));
        }

        public void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
                receivers.RemoveAll(r => r.Receiver == receiver);
        }
    }
}
