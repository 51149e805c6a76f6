// Stand-in for com.google.android.gms.vision.CameraSource and its Builder (Android.Gms.Vision.CameraSource):
// while started it holds the camera it opened (in its field zzbNN) and hands each frame the camera is
// shown (Device.Scan) to its detector. Opening prints "[camera] open ...", stopping "[camera] close".
using Android.Content;
using Android.Hardware;
using Android.Views;
using Stubs;

namespace Android.Gms.Vision
{
    /// <summary>
    /// While started, holds the camera opened into zzbNN and is registered with Device, which
    /// passes frames through ReceiveFrame to the detector; Stop unregisters and clears the field,
    /// so Start may run again.
    /// </summary>
    public class CameraSource : Java.Lang.Object
    {
        readonly Detector detector;
        readonly CameraFacing facing;
        readonly int previewWidth, previewHeight;
        readonly float fps;
        readonly bool autoFocus;
        Android.Hardware.Camera zzbNN;

        CameraSource(Detector detector, CameraFacing facing, int previewWidth, int previewHeight, float fps, bool autoFocus)
        {
            this.detector = detector;
            this.facing = facing;
            this.previewWidth = previewWidth;
            this.previewHeight = previewHeight;
            this.fps = fps;
            this.autoFocus = autoFocus;
        }

        /// <summary>Opens the camera and starts the preview on the surface; nothing if already started.</summary>
        public CameraSource Start(ISurfaceHolder surfaceHolder)
        {
            if (zzbNN != null)
                return this;
            // The surfaceHolder is ignored in this stub, unlike Google Play services, which shows
            // the camera preview on it.
            zzbNN = new Android.Hardware.Camera((int)facing);
            Device.Event("camera", "open " + (facing == CameraFacing.Back ? "back" : "front") + ", preview " + previewWidth + "x" + previewHeight + " at " + fps + " fps");
            if (autoFocus)
            {
                var parameters = zzbNN.GetParameters();
                parameters.FocusMode = "continuous-video";
                zzbNN.SetParameters(parameters);
            }
            Device.CameraStarted(this);
            return this;
        }

        /// <summary>Closes the camera; the source can be started again.</summary>
        public void Stop()
        {
            if (zzbNN == null)
                return;
            Device.CameraStopped(this);
            zzbNN = null;
            Device.Event("camera", "close");
        }

        /// <summary>Stops and releases the detector's processor.</summary>
        public void Release()
        {
            Stop();
            detector.Release();
        }

        internal void ReceiveFrame(string frame)
        {
            detector.ReceiveFrame(frame, previewWidth, previewHeight);
        }

        public class Builder : Java.Lang.Object
        {
            readonly Detector detector;
            CameraFacing facing = CameraFacing.Back;
            int previewWidth = 1024, previewHeight = 768;
            float fps = 30.0f;
            bool autoFocus;

            public Builder(Context context, Detector detector)
            {
                this.detector = detector;
            }

            public Builder SetRequestedPreviewSize(int width, int height)
            {
                previewWidth = width;
                previewHeight = height;
                return this;
            }

            public Builder SetFacing(CameraFacing facing)
            {
                this.facing = facing;
                return this;
            }

            public Builder SetRequestedFps(float fps)
            {
                this.fps = fps;
                return this;
            }

            public Builder SetAutoFocusEnabled(bool autoFocusEnabled)
            {
                autoFocus = autoFocusEnabled;
                return this;
            }

            public CameraSource Build()
            {
                return new CameraSource(detector, facing, previewWidth, previewHeight, fps, autoFocus);
            }
        }
    }
}
