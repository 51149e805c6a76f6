/*
 * Carries a latitude and longitude as strings rather than numbers; no parsing or range check
 * happens here.
 */
namespace TelriRa.Shared
{
    public class LocationInfo
    {
        public string Latitude { get; set; }
        public string Longitude { get; set; }
    }
}
