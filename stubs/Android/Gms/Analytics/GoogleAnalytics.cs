// Stand-in for Google Analytics of Google Play services (Android.Gms.Analytics.GoogleAnalytics and Tracker):
// the shared instance and its trackers; each setting given prints "[analytics] ...".
using Android.Content;
using Stubs;

namespace Android.Gms.Analytics
{
    public class GoogleAnalytics : Java.Lang.Object
    {
        static GoogleAnalytics instance;

        GoogleAnalytics()
        {
        }

        public static GoogleAnalytics GetInstance(Context context)
        {
            return instance ??= new GoogleAnalytics();
        }

        /// <summary>
        /// Nothing is scheduled or sent here: each setting only prints an event, and a Tracker
        /// keeps just its id.
        /// </summary>
        public void SetLocalDispatchPeriod(int dispatchPeriodInSeconds)
        {
            Device.Event("analytics", "GA dispatch every " + dispatchPeriodInSeconds + " s");
        }

        public Tracker NewTracker(string trackingId)
        {
            Device.Event("analytics", "GA tracker " + trackingId);
            return new Tracker(trackingId);
        }
    }

    public class Tracker : Java.Lang.Object
    {
        internal Tracker(string trackingId)
        {
            TrackingId = trackingId;
        }

        internal string TrackingId { get; }

        public void EnableExceptionReporting(bool enable)
        {
            Device.Event("analytics", "GA " + TrackingId + " exception reporting " + (enable ? "on" : "off"));
        }

        public void EnableAdvertisingIdCollection(bool enable)
        {
            Device.Event("analytics", "GA " + TrackingId + " advertising id collection " + (enable ? "on" : "off"));
        }

        public void EnableAutoActivityTracking(bool enable)
        {
            Device.Event("analytics", "GA " + TrackingId + " auto activity tracking " + (enable ? "on" : "off"));
        }
    }
}
