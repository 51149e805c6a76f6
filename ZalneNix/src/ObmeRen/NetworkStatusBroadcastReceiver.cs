/*
 * Forwards every broadcast it receives to ConnectionStatusChanged subscribers with empty event
 * args, ignoring the intent's contents; with no subscribers nothing happens.
 */
using System;
using Android.Content;

namespace ObmeRen
{
    [BroadcastReceiver]
    public class NetworkStatusBroadcastReceiver : BroadcastReceiver
    {
        public event EventHandler ConnectionStatusChanged;

        public override void OnReceive(Context context, Intent intent)
        {
            if (ConnectionStatusChanged != null)
            {
                ConnectionStatusChanged(this, EventArgs.Empty);
            }
        }
    }
}
