// Stand-in for com.google.firebase.analytics.FirebaseAnalytics (Firebase.Analytics.FirebaseAnalytics): the
// app's analytics; settings given print "[analytics] ...", and each event logged while collection is
// enabled prints "[analytics] NAME Bundle[{KEY=VALUE, ...}]" with the bundle's contents.
using Android.Content;
using Android.OS;
using Stubs;

namespace Firebase.Analytics
{
    /// <summary>
    /// One instance serves every context passed to GetInstance, and collectionEnabled, true from
    /// the start, is the only state the calls keep; nothing is sent or stored, only printed.
    /// </summary>
    public class FirebaseAnalytics : Java.Lang.Object
    {
        static FirebaseAnalytics instance;
        bool collectionEnabled = true;

        FirebaseAnalytics()
        {
        }

        public static FirebaseAnalytics GetInstance(Context context)
        {
            return instance ??= new FirebaseAnalytics();
        }

        public void SetAnalyticsCollectionEnabled(bool enabled)
        {
            collectionEnabled = enabled;
            Device.Event("analytics", "collection " + (enabled ? "enabled" : "disabled"));
        }

        public void SetMinimumSessionDuration(long milliseconds)
        {
            Device.Event("analytics", "minimum session duration " + milliseconds + " ms");
        }

        public void SetSessionTimeoutDuration(long milliseconds)
        {
            Device.Event("analytics", "session timeout " + milliseconds + " ms");
        }

        public void LogEvent(string name, Bundle parameters)
        {
            if (!collectionEnabled)
                return;
            Device.Event("analytics", parameters == null ? name : name + " " + parameters);
        }

        public static class Param
        {
            public const string ItemId = "item_id";
            public const string ItemName = "item_name";
            public const string Content = "content";
        }

        public static class Event
        {
            public const string SelectContent = "select_content";
        }
    }
}
