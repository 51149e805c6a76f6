// The stand-in device's display: the figures that Android's display metrics and the barcode SDK's
// system utilities read. A test or the start may change them.
namespace Stubs
{
    public static partial class Device
    {
        /// <summary>Width and height of the display in pixels, in its natural (portrait) orientation.</summary>
        public static int DisplayWidthPixels = 1080;
        public static int DisplayHeightPixels = 1920;

        /// <summary>Logical density: pixels per dp (160 dpi = 1).</summary>
        public static float DisplayDensity = 3f;

        /// <summary>Current rotation in quarter turns from natural: 0, 1 (90°), 2 (180°), 3 (270°).</summary>
        public static int DisplayRotation = 0;
    }
}
