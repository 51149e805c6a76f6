// Stand-in for Xamarin.Essentials.AppInfo: the app's version, read from its manifest
// (android:versionName in Properties/AndroidManifest.xml of the app's output folder).
using System;
using Stubs;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        /// <summary>The version name as a version ("2" is 2.0; what does not parse is 0.0).</summary>
        public static Version Version
        {
            get
            {
                string name = Device.VersionName;
                if (Version.TryParse(name, out var version))
                    return version;
                return int.TryParse(name, out int major) ? new Version(major, 0) : new Version(0, 0);
            }
        }
    }
}
