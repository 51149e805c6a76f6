// Stand-in for android.location.LocationManager (Android.Locations.LocationManager of Mono.Android): the
// device's "gps" (fine, high power) and "network" (coarse, low power) providers, enabled while the device's
// location is on; the device's position serves last known locations and registered listeners.
using System;
using System.Linq;
using Stubs;

namespace Android.Locations
{
    public class LocationManager : Java.Lang.Object
    {
        const string GpsProvider = "gps";
        const string NetworkProvider = "network";

        static readonly (string Name, Accuracy Accuracy, Power Power)[] Providers =
        {
            (GpsProvider, Accuracy.Fine, Power.High),
            (NetworkProvider, Accuracy.Coarse, Power.Low),
        };

        /// <summary>
        /// The provider that meets the criteria, loosening first the power and then the accuracy
        /// requirement when none does; among several, the most accurate. Null when no provider is left.
        /// </summary>
        public string GetBestProvider(Criteria criteria, bool enabledOnly)
        {
            var candidates = Providers.Where(p => !enabledOnly || Device.LocationOn).ToList();
            Power power = criteria.PowerRequirement;
            Accuracy accuracy = criteria.Accuracy;
            while (true)
            {
                var match = candidates
                    .Where(p => (power == Power.NoRequirement || p.Power <= power) && (accuracy == Accuracy.NoRequirement || p.Accuracy <= accuracy))
                    .OrderBy(p => p.Accuracy)
                    .Select(p => p.Name)
                    .FirstOrDefault();
                if (match != null)
                    return match;
                if (power != Power.NoRequirement)
                    power = Power.NoRequirement;
                else if (accuracy != Accuracy.NoRequirement)
                    accuracy = Accuracy.NoRequirement;
                else
                    return null;
            }
        }

        /// <summary>
        /// Registers the listener for fixes from the provider (replacing its earlier registration on
        /// that provider); fixes are delivered on the UI thread.
        /// </summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            CheckProvider(provider);
            Device.AddLocationListener(provider, listener);
        }

        /// <summary>Removes every registration of the listener.</summary>
        public void RemoveUpdates(ILocationListener listener)
        {
            Device.RemoveLocationListener(listener);
        }

        /// <summary>The device's position from the provider, or null while the device has none.</summary>
        public Location GetLastKnownLocation(string provider)
        {
            CheckProvider(provider);
            return Device.LocationFix(provider);
        }

        static void CheckProvider(string provider)
        {
            if (!Providers.Any(p => p.Name == provider))
                throw new ArgumentException("invalid provider: " + (provider ?? "null"));
        }
    }
}
