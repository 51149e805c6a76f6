// Stand-in for com.google.android.gms.common.api.Status (Android.Gms.Common.Apis.Status): the outcome of a
// Google Play services call, with the screen that resolves it when it has one.
using Android.App;
using Android.Content;

namespace Android.Gms.Common.Apis
{
    public class Status : Java.Lang.Object
    {
        readonly Intent resolution;

        internal Status(int statusCode, Intent resolution = null)
        {
            StatusCode = statusCode;
            this.resolution = resolution;
        }

        public int StatusCode { get; }

        /// <summary>Starts the resolution screen for a result to the activity; nothing without one.</summary>
        public void StartResolutionForResult(Activity activity, int requestCode)
        {
            if (resolution == null)
                return;
            activity.StartActivityForResult(resolution, requestCode);
        }
    }
}
