/*
 * Wraps Google Analytics and Firebase Analytics behind one shared instance. Initialize must be
 * called with an application context before any tracking call, because it sets the static Firebase
 * instance that LogEvent writes through. Each Track_App_* method puts one named value into a
 * dictionary and hands it, with an event id, to LogEvent. LogEvent flattens the dictionary into a
 * Bundle and logs a single Firebase select-content event. The Google Analytics tracker is
 * configured in Initialize, but no event is sent through it here.
 */
using Android.Content;
using System.Collections.Generic;
using Android.Gms.Analytics;
using Android.OS;
using Firebase.Analytics;

namespace ObmeRen
{
    public class GoogleAnalyticsHelper
    {
        public string TrackingId = "UA-00000000-0";
        static GoogleAnalytics GAInstance;
        static FirebaseAnalytics FAInstance;
        static Android.Gms.Analytics.Tracker GATracker;
        static GoogleAnalyticsHelper googleAnalyticsHelper;

        public GoogleAnalyticsHelper() { }

        /// <summary>
        /// Lazily creates the shared helper on the first call and returns that same object
        /// afterwards; the analytics instances are static, so they are shared either way.
        /// </summary>
        public static GoogleAnalyticsHelper GetInstance()
        {
            if (googleAnalyticsHelper == null)
                googleAnalyticsHelper = new GoogleAnalyticsHelper();

            return googleAnalyticsHelper;
        }

        public void Initialize(Context AppContext)
        {
            // Initialize Google Analytics
            GAInstance = GoogleAnalytics.GetInstance(AppContext);
            GAInstance.SetLocalDispatchPeriod(10);
            // The tracker uses TrackingId as it stands when Initialize runs; changing the field
            // later does not affect this tracker.
            GATracker = GAInstance.NewTracker(TrackingId);
            GATracker.EnableExceptionReporting(true);
            GATracker.EnableAdvertisingIdCollection(true);
            GATracker.EnableAutoActivityTracking(true);

            // Initialize Firebase
            FAInstance = FirebaseAnalytics.GetInstance(AppContext);
            FAInstance.SetAnalyticsCollectionEnabled(true);
            // Both durations are in milliseconds: a session counts after 20 seconds and ends after
            // 500 ms of inactivity.
            FAInstance.SetMinimumSessionDuration(20000);
            FAInstance.SetSessionTimeoutDuration(500);
        }


        /// <summary>
        /// Tracks the app screens/pages.
        /// </summary>
        /// <param name="PageNameToTrack">Page name to track.</param>
        public void Track_App_Page(string PageNameToTrack)
        {
            string eventId = "screen_displayed";
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("Screen", PageNameToTrack);
            LogEvent(eventId, parameters);
        }

        /// <summary>
        /// Tracks the app events.
        /// </summary>
        /// <param name="GAEventCategory">GA event category.</param>
        /// <param name="EventToTrack">Event to track.</param>
        public void Track_App_Event(string GAEventCategory, string EventToTrack)
        {
            string eventId = GAEventCategory;
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("Event", EventToTrack);
            LogEvent(eventId, parameters);
        }

        /// <summary>
        /// Tracks the app exceptions.
        /// </summary>
        /// <param name="ExceptionMessageToTrack">Exception message.</param>
        /// <param name="isFatalException">Is fatal exception.</param>
        public void Track_App_Exception(string ExceptionMessageToTrack, bool isFatalException)
        {
            string eventId = "app_exception";
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("Exception", ExceptionMessageToTrack);
            LogEvent(eventId, parameters);
        }

        /// <summary>
        /// Every event is sent under the fixed select-content name, with eventId as its item id.
        /// For Track_App_Event("GeoLocation", "opened") the bundle holds item id "GeoLocation",
        /// item name list ["Event"] and content list ["opened"]. With null parameters the eventId
        /// itself becomes the Firebase event name and no bundle is sent.
        /// </summary>
        public void LogEvent(string eventId, Dictionary<string, string> parameters)
        {
            if (parameters == null)
            {
                FAInstance.LogEvent(eventId, null);
                return;
            }

            // Keys and values are gathered in the same enumeration, so index i of both lists
            // always belongs to the same pair.
            var keys = new List<string>(); var values = new List<string>();
            foreach (var p in parameters)
            {
                keys.Add(p.Key);
                values.Add(p.Value);
            }
            var bundle = new Bundle();
            bundle.PutString(FirebaseAnalytics.Param.ItemId, eventId);
            bundle.PutStringArrayList(FirebaseAnalytics.Param.ItemName, keys);
            bundle.PutStringArrayList(FirebaseAnalytics.Param.Content, values);

            FAInstance.LogEvent(FirebaseAnalytics.Event.SelectContent, bundle);
        }
    }
}
