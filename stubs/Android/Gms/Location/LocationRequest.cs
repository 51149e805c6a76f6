// Stand-in for com.google.android.gms.location.LocationRequest and LocationSettingsRequest
// (Android.Gms.Location): what location a caller needs, for the location settings check.
using System.Collections.Generic;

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

        internal int Priority { get; private set; }

        internal long Interval { get; private set; }

        internal long FastestInterval { get; private set; }

        public LocationRequest SetPriority(int priority)
        {
            Priority = priority;
            return this;
        }

        public LocationRequest SetInterval(long millis)
        {
            Interval = millis;
            return this;
        }

        public LocationRequest SetFastestInterval(long millis)
        {
            FastestInterval = millis;
            return this;
        }
    }

    public class LocationSettingsRequest : Java.Lang.Object
    {
        LocationSettingsRequest(List<LocationRequest> requests, bool alwaysShow)
        {
            Requests = requests;
            AlwaysShow = alwaysShow;
        }

        internal List<LocationRequest> Requests { get; }

        internal bool AlwaysShow { get; }

        public class Builder : Java.Lang.Object
        {
            readonly List<LocationRequest> requests = new List<LocationRequest>();
            bool alwaysShow;

            public Builder AddLocationRequest(LocationRequest request)
            {
                requests.Add(request);
                return this;
            }

            public Builder SetAlwaysShow(bool show)
            {
                alwaysShow = show;
                return this;
            }

            public LocationSettingsRequest Build()
            {
                return new LocationSettingsRequest(new List<LocationRequest>(requests), alwaysShow);
            }
        }
    }
}
