// Stand-in for the push SDK's Google Play services helper (UrbanAirship.Google.PlayServicesUtils): whether
// the device has the Play Store, and the handling of a Google Play services error (the device has none).
using Android.Content;
using Stubs;

namespace UrbanAirship.Google
{
    public static class PlayServicesUtils
    {
        public static bool IsGooglePlayStoreAvailable(Context context)
        {
            return Device.HasPlayStore;
        }

        /// <summary>Google Play services are present and current on the device, so there is nothing to resolve.</summary>
        public static void HandleAnyPlayServicesError(Context context)
        {
        }
    }
}
