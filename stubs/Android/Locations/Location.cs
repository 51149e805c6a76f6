// Stand-in for android.location.Location (Android.Locations.Location of Mono.Android): a position fix
// from one provider.
namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        internal Location(string provider)
        {
            Provider = provider;
        }

        public string Provider { get; }

        public double Latitude { get; internal set; }

        public double Longitude { get; internal set; }
    }
}
