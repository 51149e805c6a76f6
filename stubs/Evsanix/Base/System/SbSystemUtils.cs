// Stand-in for the Java class com.evsanix.base.system.SbSystemUtils of the barcode SDK, on the stand-in device:
// the free space of a file's file system (the drive holding it), and the display's figures (Stubs.Device):
// natural orientation, rotation, current size and whether it is landscape, and dp converted to px.
using System.IO;

namespace Stubs.Evsanix.BaseSystem
{
    [JavaClass("com/evsanix/base/system/SbSystemUtils")]
    internal class SbSystemUtils
    {
        // android.content.res.Configuration.ORIENTATION_PORTRAIT and ORIENTATION_LANDSCAPE
        const int OrientationPortrait = 1;
        const int OrientationLandscape = 2;

        public SbSystemUtils()
        {
        }

        /// <summary>Bytes available to the app on the file system holding the file; 0 if the file doesn't exist.</summary>
        public static long getAvailableSpaceInBytes(Java.IO.File file)
        {
            if (file == null)
                throw JavaException.NullPointer("file == null");
            var path = file.AbsolutePath;
            if (!file.Exists())
                return 0;
            return new DriveInfo(path).AvailableFreeSpace;
        }

        public static long getAvailableSpaceInKB(Java.IO.File file) => getAvailableSpaceInBytes(file) / 1024;

        public static long getAvailableSpaceInMB(Java.IO.File file) => getAvailableSpaceInBytes(file) / (1024 * 1024);

        public static long getAvailableSpaceInGB(Java.IO.File file) => getAvailableSpaceInBytes(file) / (1024 * 1024 * 1024);

        /// <summary>The orientation of the display at rotation 0 (ORIENTATION_PORTRAIT or ORIENTATION_LANDSCAPE).</summary>
        public static int getDeviceDefaultOrientation(Android.Content.Context context)
        {
            Check(context);
            return Device.DisplayWidthPixels > Device.DisplayHeightPixels ? OrientationLandscape : OrientationPortrait;
        }

        /// <summary>Surface.ROTATION_0, _90, _180 or _270 (0-3).</summary>
        public static int getDisplayRotation(Android.Content.Context context)
        {
            Check(context);
            return Device.DisplayRotation & 3;
        }

        /// <summary>The display's width and height in pixels as it is now turned.</summary>
        public static Android.Graphics.Point getDisplaySize(Android.Content.Context context)
        {
            Check(context);
            var metrics = new Android.Util.DisplayMetrics();
            return new Android.Graphics.Point(metrics.WidthPixels, metrics.HeightPixels);
        }

        public static bool isDisplayLandscape(Android.Content.Context context)
        {
            var size = getDisplaySize(context);
            return size.X > size.Y;
        }

        public static int pxFromDp(Android.Content.Context context, int dp)
        {
            Check(context);
            return (int) (dp * Device.DisplayDensity + 0.5f);
        }

        static void Check(Android.Content.Context context)
        {
            if (context == null)
                throw JavaException.NullPointer("context == null");
        }
    }
}
