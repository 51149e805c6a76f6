// The stand-in device's sensors and radios: network connectivity, the position fix and the camera's view.
// Commands of the start (and tests) change them; the Android and Google Play services stand-ins read them.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Gms.Vision;
using Android.Locations;
using Android.Net;

namespace Stubs
{
    public static partial class Device
    {
        static readonly object sensorsLock = new object();
        static readonly List<(string Provider, ILocationListener Listener)> locationListeners = new List<(string, ILocationListener)>();
        static readonly List<CameraSource> runningCameras = new List<CameraSource>();
        static double? latitude, longitude;

        /// <summary>Whether the device has a connected network (on at start).</summary>
        public static bool IsOnline { get; private set; } = true;

        /// <summary>Whether the device has the Play Store (it has at start).</summary>
        public static bool HasPlayStore { get; set; } = true;

        /// <summary>Whether the device's location is on, that is it has a position.</summary>
        public static bool LocationOn
        {
            get { lock (sensorsLock) return latitude.HasValue; }
        }

        /// <summary>
        /// Connectivity changes: prints "[network] on|off" and broadcasts
        /// ConnectivityManager.ConnectivityAction to the registered receivers. No change, no broadcast.
        /// </summary>
        public static void SetNetwork(bool on)
        {
            if (IsOnline == on)
                return;
            IsOnline = on;
            Event("network", on ? "on" : "off");
            Broadcast(new Intent(ConnectivityManager.ConnectivityAction));
            WaitIdle();
        }

        /// <summary>
        /// The device gets a position fix: prints "[location] LAT LON"; from now on location is on, and
        /// each listener registered on a provider gets the fix on the UI thread (unless it was removed before).
        /// </summary>
        public static void SetLocation(double lat, double lon)
        {
            List<(string Provider, ILocationListener Listener)> listeners;
            lock (sensorsLock)
            {
                latitude = lat;
                longitude = lon;
                listeners = locationListeners.ToList();
            }
            Event("location", lat.ToString(CultureInfo.InvariantCulture) + " " + lon.ToString(CultureInfo.InvariantCulture));
            foreach (var registration in listeners)
            {
                var fix = LocationFix(registration.Provider);
                Post(() =>
                {
                    lock (sensorsLock)
                    {
                        if (!locationListeners.Contains(registration))
                            return;
                    }
                    registration.Listener.OnLocationChanged(fix);
                });
            }
            WaitIdle();
        }

        /// <summary>
        /// The camera is shown a barcode: prints "[camera] shown CODE" and every running camera source
        /// hands the frame to its detector (on the calling thread, which stands for the camera's).
        /// </summary>
        public static void Scan(string code)
        {
            List<CameraSource> cameras;
            lock (sensorsLock)
                cameras = runningCameras.ToList();
            Event("camera", "shown " + code + (cameras.Count == 0 ? " (no camera running)" : ""));
            foreach (var camera in cameras)
                camera.ReceiveFrame(code);
            WaitIdle();
        }

        internal static Location LocationFix(string provider)
        {
            lock (sensorsLock)
            {
                if (!latitude.HasValue)
                    return null;
                return new Location(provider) { Latitude = latitude.Value, Longitude = longitude.Value };
            }
        }

        internal static void AddLocationListener(string provider, ILocationListener listener)
        {
            lock (sensorsLock)
            {
                if (!locationListeners.Contains((provider, listener)))
                    locationListeners.Add((provider, listener));
            }
            Event("location", "updates requested from " + provider);
        }

        internal static void RemoveLocationListener(ILocationListener listener)
        {
            lock (sensorsLock)
                locationListeners.RemoveAll(r => r.Listener == listener);
            Event("location", "updates removed");
        }

        internal static void CameraStarted(CameraSource camera)
        {
            lock (sensorsLock)
                runningCameras.Add(camera);
        }

        internal static void CameraStopped(CameraSource camera)
        {
            lock (sensorsLock)
                runningCameras.Remove(camera);
        }

        /// <summary>Back to a fresh device: online, no position, no listeners, no running camera.</summary>
        internal static void ResetSensors()
        {
            lock (sensorsLock)
            {
                IsOnline = true;
                HasPlayStore = true;
                latitude = longitude = null;
                locationListeners.Clear();
                runningCameras.Clear();
            }
        }
    }
}
