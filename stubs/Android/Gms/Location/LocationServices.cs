// Stand-in for the location settings API of Google Play services (Android.Gms.Location.LocationServices,
// ISettingsApi, LocationSettingsResult, LocationSettingsStatusCodes): the check is satisfied while the
// device's location is on; otherwise its status resolves by the location settings screen.
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Common.Apis;
using Stubs;

namespace Android.Gms.Location
{
    public static class LocationServices
    {
        public static Api API { get; } = new Api("LocationServices.API");

        public static ISettingsApi SettingsApi { get; } = new SettingsApiImpl();

        class SettingsApiImpl : ISettingsApi
        {
            public Task<LocationSettingsResult> CheckLocationSettingsAsync(GoogleApiClient client, LocationSettingsRequest locationSettingsRequest)
            {
                Status status;
                // Only Device.LocationOn decides here: the client and request are ignored and
                // SettingsChangeUnavailable is never returned, whereas Play services checks what
                // the request asks for and gives that code when the settings cannot be fixed.
                if (Device.LocationOn)
                {
                    status = new Status(LocationSettingsStatusCodes.Success);
                    Device.Event("location", "settings check: location on");
                }
                else
                {
                    status = new Status(LocationSettingsStatusCodes.ResolutionRequired, new Intent("android.settings.LOCATION_SOURCE_SETTINGS"));
                    Device.Event("location", "settings check: location off");
                }
                return Task.FromResult(new LocationSettingsResult(status));
            }
        }
    }

    public interface ISettingsApi
    {
        Task<LocationSettingsResult> CheckLocationSettingsAsync(GoogleApiClient client, LocationSettingsRequest locationSettingsRequest);
    }

    public class LocationSettingsResult : Java.Lang.Object
    {
        internal LocationSettingsResult(Status status)
        {
            Status = status;
        }

        public Status Status { get; }
    }

    public static class LocationSettingsStatusCodes
    {
        public const int Success = 0;
        public const int ResolutionRequired = 6;
        public const int SettingsChangeUnavailable = 8502;
    }
}
