// Stand-in for android.content.pm (PackageManager, ResolveInfo, ActivityInfo, ApplicationInfo, Permission,
// ConfigChanges of Mono.Android): which apps on the device handle an intent, and the app's own info.
using System;
using System.Collections.Generic;
using Stubs;

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        /// <summary>The activities of the device's apps that handle the intent.</summary>
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, int flags)
        {
            return Device.QueryIntentActivities(intent);
        }
    }

    public class ResolveInfo : Java.Lang.Object
    {
        internal ResolveInfo(ActivityInfo activityInfo)
        {
            ActivityInfo = activityInfo;
        }

        public ActivityInfo ActivityInfo { get; }
    }

    public class ActivityInfo : Java.Lang.Object
    {
        internal ActivityInfo(string packageName, string name)
        {
            PackageName = packageName;
            Name = name;
        }

        public string PackageName { get; }
        public string Name { get; }
    }

    /// <summary>The app's info from its manifest.</summary>
    public class ApplicationInfo : Java.Lang.Object
    {
        public ApplicationInfoFlags Flags => Device.Debuggable ? ApplicationInfoFlags.Debuggable : 0;
    }

    [Flags]
    public enum ApplicationInfoFlags
    {
        Debuggable = 2,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
    }
}
