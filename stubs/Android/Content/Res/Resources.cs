// Stand-in for android.content.res.Resources and AssetManager (Android.Content.Res of Mono.Android): the
// app's strings from Resources/values/strings.xml, its assets from Assets/ (both in the app's output folder)
// and the display's metrics.
using System.IO;
using Android.Util;
using Stubs;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        /// <summary>The string of the app's Resource.String id, from strings.xml.</summary>
        public string GetString(int id)
        {
            return Device.StringResource(id) ?? throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
        }

        public DisplayMetrics DisplayMetrics => new DisplayMetrics();

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }

    /// <summary>The app's assets: the files of Assets/ in the app's output folder.</summary>
    public class AssetManager : Java.Lang.Object
    {
        internal string PathOf(string fileName)
        {
            return Path.Combine(Device.AppDir, "Assets", fileName ?? "");
        }
    }
}
