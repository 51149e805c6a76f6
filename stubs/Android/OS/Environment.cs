// Stand-in for android.os.Environment (Android.OS.Environment of Mono.Android): the shared external storage
// (sdcard/ in the device's data folder) and its public folders.
using Stubs;

namespace Android.OS
{
    public static class Environment
    {
        public const string DirectoryDownloads = "Download";

        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Device.ExternalStorage);

        /// <summary>The public folder of that type on external storage (made when missing, as the phone has it).</summary>
        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            var dir = new Java.IO.File(ExternalStorageDirectory, type);
            dir.Mkdirs();
            return dir;
        }
    }
}
