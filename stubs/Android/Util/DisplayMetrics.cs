// Stand-in for android.util.DisplayMetrics (Android.Util of Mono.Android): the device display's size in
// pixels as currently rotated, and its density (Stubs.Device's display figures).
using Stubs;

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels => Device.DisplayRotation % 2 == 0 ? Device.DisplayWidthPixels : Device.DisplayHeightPixels;
        public int HeightPixels => Device.DisplayRotation % 2 == 0 ? Device.DisplayHeightPixels : Device.DisplayWidthPixels;
        public float Density => Device.DisplayDensity;
    }
}
