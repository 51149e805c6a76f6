// Stand-in for the push SDK's entry point (UrbanAirship.UAirship): take-off readies push for the app,
// giving the device a channel id (made at the first take-off and kept in the app's data folder, so it is
// the same on later starts), prints "[push] took off, channel ID" and calls back with the airship.
using System;
using System.IO;
using Android.App;
using Stubs;
using UrbanAirship.Push;

namespace UrbanAirship
{
    public class UAirship : Java.Lang.Object
    {
        static UAirship shared;

        UAirship(string channelId)
        {
            PushManager = new PushManager(channelId);
        }

        public PushManager PushManager { get; }

        /// <summary>The airship that took off, or null before take-off.</summary>
        public static UAirship Shared()
        {
            return shared;
        }

        public static void TakeOff(Application application, Action<UAirship> readyCallback)
        {
            if (shared == null)
            {
                string file = Path.Combine(Device.AppDataFolder("airship"), "channel_id");
                if (!File.Exists(file))
                    File.WriteAllText(file, Guid.NewGuid().ToString());
                shared = new UAirship(File.ReadAllText(file).Trim());
                Device.Event("push", "took off, channel " + shared.PushManager.ChannelId);
            }
            readyCallback?.Invoke(shared);
        }
    }
}
