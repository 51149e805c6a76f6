// Stand-in for android.content.Context (Android.Content.Context of Mono.Android): the app's access to the
// device: its data folders, shared preferences, resources, system services, activities and broadcasts.
using System;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Stubs;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LocationService = "location";
        public const string ConnectivityService = "connectivity";

        protected Context()
        {
        }

        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual string PackageName => Device.PackageName;

        public virtual PackageManager PackageManager => new PackageManager();

        public virtual ApplicationInfo ApplicationInfo => new ApplicationInfo();

        public virtual Resources Resources => new Resources();

        public virtual AssetManager Assets => new AssetManager();

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        /// <summary>The system service of that name (one per process), or null for a name the device has not.</summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return Device.SystemService(name);
        }

        /// <summary>The preferences file of that name, kept in the app's data folder.</summary>
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferences.Get(name);
        }

        /// <summary>The app's files folder on external storage (or the sub-folder of that type), made when missing.</summary>
        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            var files = new Java.IO.File(Device.ExternalAppFolder("files"));
            if (type == null)
                return files;
            var dir = new Java.IO.File(files, type);
            dir.Mkdirs();
            return dir;
        }

        public virtual Java.IO.File ExternalCacheDir => new Java.IO.File(Device.ExternalAppFolder("cache"));

        public virtual void StartActivity(Intent intent)
        {
            Device.StartActivity(this, intent, -1);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        /// <summary>Registers the receiver for broadcasts the filter matches; a sticky broadcast it matches arrives at once.</summary>
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            return Device.RegisterReceiver(this, receiver, filter);
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            Device.UnregisterReceiver(receiver);
        }

        /// <summary>The values of the attributes (ids of the app's Resource.Attribute) the view's XML gives.</summary>
        public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs)
        {
            return new TypedArray(set as XmlAttributeSet, attrs);
        }
    }

    public enum FileCreationMode
    {
        Private = 0,
    }
}
