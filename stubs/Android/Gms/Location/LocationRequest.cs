// Stand-in for com.google.android.gms.location.LocationRequest and LocationSettingsRequest
// (Android.Gms.Location): what location a caller needs, for the location settings check.
namespace Android.Gms.Location
{
    public class LocationRequest : Java.Lang.Object
    {
        public const int PriorityHighAccuracy = 100;

        LocationRequest()
        {
        }

        public static LocationRequest Create()
        {
            return new LocationRequest();
        }

        /// <summary>
        /// The priority and both intervals are ignored here, and Build returns a request holding
        /// nothing, unlike Google Play services, which keeps them.
        /// </summary>
        public LocationRequest SetPriority(int priority)
        {
            return this;
        }

        public LocationRequest SetInterval(long millis)
        {
            return this;
        }

        public LocationRequest SetFastestInterval(long millis)
        {
            return this;
        }
    }

    public class LocationSettingsRequest : Java.Lang.Object
    {
        LocationSettingsRequest()
        {
        }

        public class Builder : Java.Lang.Object
        {
            public Builder AddLocationRequest(LocationRequest request)
            {
                return this;
            }

            public Builder SetAlwaysShow(bool show)
            {
                return this;
            }

            public LocationSettingsRequest Build()
            {
                return new LocationSettingsRequest();
            }
        }
    }
}
