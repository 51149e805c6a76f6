// Stand-in for android.hardware.Camera, its Parameters and the facing constants (Android.Hardware.Camera,
// CameraFacing of Mono.Android): an opened camera whose flash and focus modes are set through its
// parameters; each change that is applied prints "[camera] flash MODE" or "[camera] focus MODE".
using System.Collections.Generic;
using Stubs;

namespace Android.Hardware
{
    public enum CameraFacing
    {
        Back = 0,
        Front = 1,
    }

    public class Camera : Java.Lang.Object
    {
        Parameters parameters = new Parameters();

        internal Camera(int cameraId)
        {
        }

        /// <summary>A copy of the camera's current parameters.</summary>
        public Parameters GetParameters()
        {
            return parameters.Copy();
        }

        public void SetParameters(Parameters value)
        {
            if (value.FlashMode != parameters.FlashMode)
                Device.Event("camera", "flash " + value.FlashMode);
            if (value.FocusMode != parameters.FocusMode)
                Device.Event("camera", "focus " + value.FocusMode);
            parameters = value.Copy();
        }

        public class Parameters : Java.Lang.Object
        {
            public const string FlashModeOff = "off", FlashModeTorch = "torch", FocusModeContinuousPicture = "continuous-picture";

            public IList<string> SupportedFlashModes => new List<string> { "off", "auto", "on", "torch" };

            public IList<string> SupportedFocusModes => new List<string> { "auto", "infinity", "macro", "continuous-video", "continuous-picture" };

            public string FlashMode { get; set; } = "off";

            public string FocusMode { get; set; } = "auto";

            internal Parameters Copy()
            {
                return new Parameters { FlashMode = FlashMode, FocusMode = FocusMode };
            }
        }
    }
}
