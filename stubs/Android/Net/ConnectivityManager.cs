// Stand-in for android.net.ConnectivityManager and android.net.NetworkInfo (Android.Net of Mono.Android):
// the device's active network, and the broadcast action sent when connectivity changes.
using Stubs;

namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        /// <summary>The active network, or null while the device has none.</summary>
        public NetworkInfo ActiveNetworkInfo => Device.IsOnline ? new NetworkInfo(true) : null;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(bool connected)
        {
            IsConnected = connected;
        }

        public bool IsConnected { get; }
    }
}
