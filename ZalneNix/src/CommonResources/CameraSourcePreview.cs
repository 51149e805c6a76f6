using System;
using Android.Content;
using Android.Gms.Vision;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace CommonResources
{
    /// <summary>
    /// The scanner's camera preview: a surface the camera source draws on, with the graphic
    /// overlay laid over it. The camera starts once both a start was asked for and the surface
    /// exists, whichever comes last.
    /// </summary>
    public class CameraSourcePreview : ViewGroup, ISurfaceHolderCallback
    {
        SurfaceView mSurfaceView;
        bool mStartRequested;
        bool mSurfaceAvailable;
        CameraSource mCameraSource;

        public CameraSourcePreview(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            mStartRequested = false;
            mSurfaceAvailable = false;
            mSurfaceView = new SurfaceView(context);
            mSurfaceView.Holder.AddCallback(this);
            AddView(mSurfaceView);
        }

        /// <summary>
        /// Starts the camera source on this preview's surface; a null source stops the preview.
        /// The overlay is this preview's child and is laid out with it.
        /// </summary>
        public void Start(CameraSource cameraSource, GraphicOverlay overlay)
        {
            if (cameraSource == null)
            {
                Stop();
            }
            mCameraSource = cameraSource;
            if (mCameraSource != null)
            {
                mStartRequested = true;
                StartIfReady();
            }
        }

        public void Stop()
        {
            if (mCameraSource != null)
            {
                mCameraSource.Stop();
            }
        }

        /// <summary>
        /// A camera that fails to open throws out of here; the scanner activity logs it and
        /// releases the source.
        /// </summary>
        void StartIfReady()
        {
            if (mStartRequested && mSurfaceAvailable)
            {
                mCameraSource.Start(mSurfaceView.Holder);
                mStartRequested = false;
            }
        }

        public void SurfaceCreated(ISurfaceHolder holder)
        {
            mSurfaceAvailable = true;
            try
            {
                StartIfReady();
            }
            catch (Exception e)
            {
                Log.Error("CameraSourcePreview", "Could not start camera source: " + e.Message);
            }
        }

        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
            mSurfaceAvailable = false;
        }

        public void SurfaceChanged(ISurfaceHolder holder, [GeneratedEnum] Android.Graphics.Format format, int width, int height)
        {
        }

        /// <summary>
        /// Every child (the surface and the overlay) fills the preview.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; ++i)
            {
                GetChildAt(i).Layout(0, 0, r - l, b - t);
            }
        }
    }
}
