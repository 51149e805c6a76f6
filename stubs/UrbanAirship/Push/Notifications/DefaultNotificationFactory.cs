// Stand-in for the push SDK's notification factories (UrbanAirship.Push.Notifications.NotificationFactory
// and DefaultNotificationFactory): how the app's push notifications look (small icon, large icon, color).
using Android.Content;
using Stubs;

namespace UrbanAirship.Push.Notifications
{
    public class NotificationFactory : Java.Lang.Object
    {
        public NotificationFactory(Context context)
        {
        }
    }

    public class DefaultNotificationFactory : NotificationFactory
    {
        public DefaultNotificationFactory(Context context) : base(context)
        {
        }

        public int SmallIconId { get; set; }

        public int LargeIcon { get; set; }

        public int Color { get; set; }

        /// <summary>The icons by the names of the app's resources, the colour as ARGB, e.g. "small icon notification_icon, ..., color #FFC9001C".</summary>
        public override string ToString()
        {
            return "small icon " + (Device.ResourceName("Drawable", SmallIconId) ?? SmallIconId.ToString())
                + ", large icon " + (Device.ResourceName("Mipmap", LargeIcon) ?? Device.ResourceName("Drawable", LargeIcon) ?? LargeIcon.ToString())
                + ", color #" + Color.ToString("X8");
        }
    }
}
