// Stand-in for the push SDK's push manager (UrbanAirship.Push.PushManager): the device's push channel and
// the app's notification settings; each setting given prints "[push] ...".
using UrbanAirship.Push.Notifications;
using Stubs;

namespace UrbanAirship.Push
{
    public class PushManager : Java.Lang.Object
    {
        bool userNotificationsEnabled;
        NotificationFactory notificationFactory;

        internal PushManager(string channelId)
        {
            ChannelId = channelId;
        }

        public string ChannelId { get; }

        public bool UserNotificationsEnabled
        {
            get { return userNotificationsEnabled; }
            set
            {
                userNotificationsEnabled = value;
                Device.Event("push", "user notifications " + (value ? "enabled" : "disabled"));
            }
        }

        public NotificationFactory NotificationFactory
        {
            get { return notificationFactory; }
            set
            {
                notificationFactory = value;
                Device.Event("push", "notification factory " + value);
            }
        }
    }
}
