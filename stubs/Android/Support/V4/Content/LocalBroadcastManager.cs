// Stand-in for Android.Support.V4.Content.LocalBroadcastManager (Android Support v4): broadcasts within the
// app's process, delivered to the receivers registered for their action on the UI thread.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Stubs;

namespace Android.Support.V4.Content
{
    public sealed class LocalBroadcastManager : Java.Lang.Object
    {
        static LocalBroadcastManager instance;

        readonly Context context;
        readonly List<(BroadcastReceiver Receiver, IntentFilter Filter)> receivers = new List<(BroadcastReceiver, IntentFilter)>();

        LocalBroadcastManager(Context context)
        {
            this.context = context;
        }

        public static LocalBroadcastManager GetInstance(Context context)
        {
            lock (typeof(LocalBroadcastManager))
                return instance ?? (instance = new LocalBroadcastManager(context.ApplicationContext ?? context));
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

        /// <summary>True when a receiver takes the intent.</summary>
        public bool SendBroadcast(Intent intent)
        {
            List<BroadcastReceiver> matching;
            lock (receivers)
                matching = receivers.Where(r => r.Filter.Matches(intent)).Select(r => r.Receiver).ToList();
            foreach (var receiver in matching)
                Device.Post(() => receiver.OnReceive(context, intent));
            return matching.Count > 0;
        }
    }
}
