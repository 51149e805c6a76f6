// Stand-in for android.hardware.camera2.CameraManager (Android.Hardware.Camera2 of Mono.Android): the
// device's cameras, "0" (back) and "1" (front), and their torch; a torch change prints "[camera] torch ID on|off".
using System;
using Stubs;

namespace Android.Hardware.Camera2
{
    public class CameraManager : Java.Lang.Object
    {
        static readonly string[] CameraIds = { "0", "1" };

        public string[] GetCameraIdList()
        {
            return (string[])CameraIds.Clone();
        }

        public void SetTorchMode(string cameraId, bool enabled)
        {
            if (Array.IndexOf(CameraIds, cameraId) < 0)
                throw new ArgumentException("Unknown camera ID " + cameraId);
            Device.Event("camera", "torch " + cameraId + (enabled ? " on" : " off"));
        }
    }
}
