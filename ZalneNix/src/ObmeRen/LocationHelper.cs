/*
 * Fetches the device location and pushes it into a WebView through the shared Helper fields.
 * SendCurrentLocation first awaits EnableLocation, which stops on the main activity's cancel
 * flags, on a pending permission request, or when Play services reports the location settings as
 * unsatisfied. It then picks the best enabled fine and coarse providers and, on the UI thread,
 * registers this object for updates and publishes any cached last-known fix. OnLocationChanged
 * publishes the first live fix and unregisters, so the listener serves one reading per request.
 * Helper.currentLat, currentLong and isLocationReadyToPublish carry the result to other code.
 */
using Android.App;
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using Android.Locations;
using Android.OS;
using Android.Util;
using Android.Webkit;
using Java.Interop;
using Java.Lang;
using ZalneNix.droid;
using System;
using Android.Content;
using Android.Gms.Analytics;
using Firebase.Analytics;
using Android.Support.V4.App;
using Android.Runtime;

namespace ObmeRen
{
    public class LocationHelper : Java.Lang.Object, ILocationListener
    {

        Android.App.Activity currentActivity;
        /// <summary>
        /// Request code for the settings resolution dialog; the result comes back through the
        /// activity's result callback carrying this value.
        /// </summary>
        public const int REQUEST_CHECK_SETTINGS = 928;
        public WebView _webview;
        LocationManager _LocationManager;
        public LocationHelper(Android.App.Activity activity, WebView webview)
        {
            currentActivity = activity;
            _webview = webview;
        }

        /// <summary>
        /// Returns true only when location settings are already satisfied; a pending permission
        /// request, a shown resolution dialog, an unfixable settings state or any exception all
        /// give false.
        /// </summary>
        async System.Threading.Tasks.Task<bool> EnableLocation(Android.App.Activity activity)
        {
            try
            {

                if (ZalneNix.droid.ZalneNixMainActivity.isLocationCancelled)
                {
                    return false;
                }

                RuntimePermissionUtil runtimePermissionUtil = new RuntimePermissionUtil(currentActivity);

                if (ZalneNix.droid.ZalneNixMainActivity.isLocationPermissionCancelled)
                {
                    return false;
                }

                // Permission requests complete asynchronously, so when one has just been started
                // this attempt ends and nothing is retried here.
                if (runtimePermissionUtil.RequestLocationPermissions() == AskRuntimePermission.permissionAsking)
                {
                    return false;
                }

                GoogleApiClient apiClient = new GoogleApiClient.Builder(activity).AddApi(LocationServices.API).Build();

                LocationRequest locationRequest = LocationRequest.Create();
                locationRequest.SetPriority(LocationRequest.PriorityHighAccuracy);

                // Zero intervals ask for updates as often as possible, so the settings check is
                // made against high-accuracy, immediate use.
                locationRequest.SetInterval(0);
                locationRequest.SetFastestInterval(0);

                LocationSettingsRequest.Builder builder = new LocationSettingsRequest.Builder().AddLocationRequest(locationRequest);
                builder.SetAlwaysShow(true);

                apiClient.Connect();
                // The client stays connected only for this settings check and is disconnected
                // right after it.
                var result = await LocationServices.SettingsApi.CheckLocationSettingsAsync(apiClient, builder.Build());
                apiClient.Disconnect();

                switch (result.Status.StatusCode)
                {
                    case LocationSettingsStatusCodes.Success:
                        Logger.LogInfo(currentActivity, "All location settings are satisfied.");
                        return true;
                    case LocationSettingsStatusCodes.ResolutionRequired:
                        Logger.LogInfo(currentActivity, "Location settings are not satisfied. Show the user a dialog to upgrade location settings ");

                        try
                        {
                            // Shows the system dialog for turning on location; the method still
                            // returns false because the user's choice arrives later with
                            // REQUEST_CHECK_SETTINGS.
                            result.Status.StartResolutionForResult(activity, REQUEST_CHECK_SETTINGS);
                        }
                        catch (IntentSender.SendIntentException)
                        {
                            Logger.LogInfo(currentActivity, "PendingIntent unable to execute request.");
                        }
                        return false;

                    case LocationSettingsStatusCodes.SettingsChangeUnavailable:
                        Logger.LogInfo(currentActivity, "Location settings are inadequate, and cannot be fixed here. Dialog not created.");
                        return false;
                }
                return false;

            }
            catch (System.Exception e)
            {
                Logger.LogException(currentActivity, e);

                return false;

               
            }
        }

        /// <summary>
        /// async void, so callers cannot await it or see its failures; every exception is caught
        /// and logged inside.
        /// </summary>
        public async void SendCurrentLocation()
        {
            string locationProviderFine, locationProviderCoarse;
            try
            {             
                if (!await EnableLocation(currentActivity))
                    return;
              
                if (currentActivity == null)
                    return;

                _LocationManager = (LocationManager)currentActivity.GetSystemService(Context.LocationService);
                Criteria locationCriteria = new Criteria();
                locationCriteria.PowerRequirement = Power.Medium;
                locationCriteria.Accuracy = Accuracy.Fine;
                // With enabledOnly true, GetBestProvider returns null when no enabled provider
                // matches; the same Criteria object is reused with only Accuracy changed for the
                // coarse lookup.
                locationProviderFine = _LocationManager.GetBestProvider(locationCriteria, true);

                locationCriteria.Accuracy = Accuracy.Coarse;
                locationProviderCoarse = _LocationManager.GetBestProvider(locationCriteria, true);

               
                // Updates are requested on the UI thread, which has a Looper;
                // RequestLocationUpdates without an explicit Looper needs one on the calling
                // thread.
                currentActivity.RunOnUiThread(() =>
                {
                    // Cleared first, so afterwards the flag is true only if a cached fix was
                    // found.
                    Helper.isLocationReadyToPublish = false;
                    if (locationProviderFine != null)
                    {
                        // Falls back to the coarse provider only when the fine one has no cached
                        // fix; in that case this listener ends up registered on both providers.
                        if (GetLastKnownLocation(locationProviderFine) == null)
                        {
                            GetLastKnownLocation(locationProviderCoarse);
                        }

                    }
                    else
                    {
                        GetLastKnownLocation(locationProviderCoarse);
                    }
                    Logger.LogInfo(currentActivity," ****---------*****Location Listener Started * ***---------*****");
                });
                
            }
            catch (System.Exception e)
            {
                Logger.LogException(currentActivity, e);
                return;
            }

          
        }
   
        /// <summary>
        /// Registers this listener on the provider with zero minimum time and distance, then reads
        /// the cached fix. A non-null fix is formatted and published at once. Otherwise null is
        /// returned, and the registration stays in place so OnLocationChanged can deliver a fresh
        /// reading.
        /// </summary>
        Location GetLastKnownLocation(string locationProvider)
        {
            _LocationManager.RequestLocationUpdates(locationProvider, 0, 0, this);
            Location location = _LocationManager.GetLastKnownLocation(locationProvider);
            if (location != null)
            {
                // The invariant culture keeps a dot as the decimal separator whatever the device
                // locale.
                Helper.currentLat = location.Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
                Helper.currentLong = location.Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
                Helper.isLocationReadyToPublish = true;
                if (_webview != null)
                {
                    Helper.sendLocation(currentActivity, _webview, Helper.currentLat, Helper.currentLong);
                }
               
            }
            return location;
        }

        /// <summary>
        /// Handles the first live fix delivered after registration.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            try
            {
                if (location == null)
                    return;

                if (_LocationManager != null)
                {
                    // RemoveUpdates drops this listener from every provider it was registered on,
                    // so later fixes are not delivered.
                    _LocationManager.RemoveUpdates(this);
                }

                Helper.currentLat = location.Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
                Helper.currentLong = location.Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
                Helper.isLocationReadyToPublish = true;
                if (_webview != null)
                {
                    Helper.sendLocation(currentActivity, _webview, Helper.currentLat, Helper.currentLong);
                }

                Logger.LogInfo(currentActivity, "****---------*****Location changed fired****---------*****");
                // This log line uses the current culture's number formatting, unlike the values
                // stored above.
                Logger.LogInfo(currentActivity, "****---------*****"+location.Latitude.ToString()+","+ location.Longitude.ToString()+"****---------*****");

            }
            catch (System.Exception e)
            {
            Logger.LogException(currentActivity, e);
               
            }
        }


        /// <summary>
        /// Required by ILocationListener; provider state changes are ignored.
        /// </summary>
        public void OnProviderDisabled(string provider)
        {
            
        }

        public void OnProviderEnabled(string provider)
        {
            
        }

        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras)
        {
            
        }
    }
}
