/*
 * Shows a full-screen back-camera preview, scans for barcodes and returns the first value read to
 * the calling activity as an Ok result. OnResume asks for camera permission and, once it is held,
 * builds the camera source in doWork, then starts the preview; OnPause stops the preview and
 * OnDestroy releases the source. The detector feeds a multi-processor whose factory makes one
 * tracker per detected barcode, and a tracker's OnUpdate puts the raw value in the result intent,
 * plays a sound and finishes the activity. Flash and focus are changed by reaching the camera
 * inside the camera source through reflection.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Hardware;
using Android.Hardware.Camera2;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using CommonResources;
using Firebase;
using Firebase.Analytics;
using Android.Gms.Vision;
using Android.Gms.Vision.Barcodes;
using Java.Lang.Reflect;
using ZalneNix.droid;
namespace ObmeRen
{
    [Activity (Label = "BarcodeScannerActivity")]                                                                                                                        
    public class BarcodeScannerActivity:Activity
    {
        /// <summary>
        /// Built at most once by doWork and shared by the preview, the flash and focus helpers and
        /// OnDestroy. It stays null until camera permission is held, and StartCameraSource sets it
        /// back to null after a start failure so that doWork can build it again.
        /// </summary>
        CameraSource mCameraSource;
        CameraSourcePreview mPreview;
        GraphicOverlay mGraphicOverlay;
        View scanning_line;
        Button flash_picture;
        Button cancel_picture;
        /// <summary>
        /// setFlash stores the inverse of its argument here, so passing the current value toggles
        /// the torch.
        /// </summary>
        bool isTorch;
        RuntimePermissionUtil requestpermission;
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
            Window.AddFlags (WindowManagerFlags.Fullscreen);
            // RequestFeature has to run before SetContentView, because Android throws if a window
            // feature is requested after content has been added.
            Window.RequestFeature (WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.activity_barcode_scanner);
            mPreview = FindViewById<CameraSourcePreview> (Resource.Id.firstPreview);
            mGraphicOverlay = FindViewById<GraphicOverlay> (Resource.Id.graphicOverlay);
            scanning_line=FindViewById (Resource.Id.scanning_line);
            flash_picture=FindViewById<Button>(Resource.Id.flash_picture);
            cancel_picture = FindViewById<Button>(Resource.Id.cancel_picture);
            // The scanning line starts in aqua_blue, and changeColor switches it to aqua once a
            // barcode is read.
            scanning_line.SetBackgroundColor(new Android.Graphics.Color( ContextCompat.GetColor(this,Resource.Color.aqua_blue)));
            // Kept for the activity's lifetime because OnResume checks its dialog and
            // OnRequestPermissionsResult reuses it to ask again or show the settings dialog.
            requestpermission = new RuntimePermissionUtil(this);
            cancel_picture.Click+=(object sender, EventArgs e) =>
            {  
                // Finishing with Canceled and no intent tells the caller that no barcode was
                // scanned.
                SetResult(Android.App.Result.Canceled);
                Finish();
                    return;
            };
                            
        }
        /// <summary>
        /// Export publishes the method to Java under this name, so a Java-side onClick handler can
        /// call it. Starting from false, the first press calls setFlash(false), which stores true
        /// and turns the torch on, and the next press calls setFlash(true), which stores false and
        /// turns it off.
        /// </summary>
        [Java.Interop.Export("flash_button_OnClick")]
        public void flash_button_OnClick(View v)
        {
           setFlash(isTorch);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            // permissions and grantResults are parallel arrays, so index i pairs each permission
            // with its result.
            var length = permissions.Length;
            for (var i = 0; i < length; i++)
            {
                var permission = permissions[i];
                var result = grantResults[i];
                // Both paths set camera, so the dialog below is always built for the camera.
                TypeOfPermission typeOfPermission = TypeOfPermission.camera;


                    if (result != Permission.Granted)
                    {
                        if (requestCode == RuntimePermissionUtil.CameraRequestCode) { typeOfPermission = TypeOfPermission.camera; }

                    //Permission denied with checking "do not ask again".
                    var showRationale = ShouldShowRequestPermissionRationale(permission);//returns false if permission denied with never ask again, else true
                    // In this case a new request would not reach the user, so the dialog offers to
                    // open the app settings instead.
                    if (showRationale == false)
                        {
                            Android.Util.Log.Error("RequestPermission", "showRationale False");
                            string message = "Allow ZalneNix to access Camera to scan the barcode";
                            requestpermission.ShowRequestPermissionDialog(typeOfPermission, PermissionPopupType.goToSettings, permissions, "ZalneNix", message);
                        }
                        else
                        {
                            // The user denied without blocking further asks, so the same request
                            // code is sent again and its answer comes back to this method.
                            requestpermission.RequestCameraPermissions(requestCode);
                            Android.Util.Log.Error("RequestPermission", "showRationale True");
                        }
                    }
                    else
                    {//Permission Granted
                        
                        // doWork only builds the source and does not start the preview. It returns
                        // at once if a source already exists.
                        doWork();
                    }
                }
            }
            /// <summary>
            /// Builds the barcode detector and a back-facing camera source with a requested 640x480
            /// preview, 30 fps and autofocus. A detector that isn't operational yet is only logged,
            /// and the source is still built. A source already built is kept: resuming starts it
            /// again, and OnDestroy releases it.
            /// </summary>
            void doWork()
            {
            // This guard keeps one camera source per activity; without it, each resume or grant
            // would build another source and detector.
            if (mCameraSource != null) return;
            BarcodeDetector barcodeDetector = new BarcodeDetector.Builder(Android.App.Application.Context)
            .Build();
            // The MultiProcessor asks the factory for a new tracker for each barcode the detector
            // starts following.
            barcodeDetector.SetProcessor
            (new Android.Gms.Vision.MultiProcessor.Builder(new GraphicBarcodeTrackerFactory(mGraphicOverlay,this))
            .Build());
            if (!barcodeDetector.IsOperational)
            {Logger.LogInfo(this, "Barcode detector dependencies are not yet available.");
            }
            mCameraSource = new CameraSource.Builder(Android.App.Application.Context, barcodeDetector)
           .SetRequestedPreviewSize(640, 480)
           .SetFacing(CameraFacing.Back)
           .SetRequestedFps(30.0f)
           .SetAutoFocusEnabled(true)
           .Build();
         }
        /// <summary>
        /// Walks the camera source's declared fields, picks the one named "zzbNN", makes it
        /// accessible and casts its value to a Camera. It returns null when no source exists, no
        /// field has that name or the read fails. Read errors are logged, not thrown, so callers
        /// must check for null.
        /// </summary>
        Android.Hardware.Camera getCameraObject()
        {
            if (mCameraSource == null) {
                return null;
            }
            Java.Lang.Reflect.Field[] fields = mCameraSource.Class.GetDeclaredFields();
            Android.Hardware.Camera camera = null;
            try
            {
                foreach (Field declaredField in
                   fields)
                {
                    if (declaredField.Name.Equals("zzbNN"))
                    {
                        System.Console.WriteLine("Camera");
                        declaredField.Accessible = true;
                        try {
                            camera = (Android.Hardware.Camera) declaredField.Get(mCameraSource);
                        } catch (Exception e) {
                            Logger.LogException(this, e);
                        } 
                    }

                }

            }
            catch (Exception e)
            {
                Logger.LogException(this, e);
            }
 
                return camera;
        }

        /// <summary>
        /// Stores the inverse of isEnable in isTorch, then sets the torch or off flash mode. A
        /// camera without them throws, and the exception is logged.
        /// </summary>
        private void setFlash(bool isEnable)
        {

            try
            {
                isTorch = !isEnable;
               var camera = getCameraObject();
                if (camera == null) {
                    return;
                }
                var cameraParam = camera.GetParameters();
                // Torch mode keeps the flash lit continuously rather than firing only at capture.
                cameraParam.FlashMode = isTorch? Android.Hardware.Camera.Parameters.FlashModeTorch : Android.Hardware.Camera.Parameters.FlashModeOff;
                camera.SetParameters(cameraParam);
            }
            catch (Exception e)
            {
                Logger.LogException(this, e);

            }
        }

        /// <summary>
        /// Sets the continuous-picture focus mode. A camera without it throws, and the exception is
        /// logged.
        /// </summary>
        public void setAutoFocus()  {
            try
            {
                var camera = getCameraObject();
                if (camera == null) {
                    return;
                }
                var cameraParam = camera.GetParameters();
                // Continuous-picture mode keeps refocusing as the scene changes, so a code moved
                // closer or farther stays sharp.
                cameraParam.FocusMode = Android.Hardware.Camera.Parameters.FocusModeContinuousPicture;
                camera.SetParameters(cameraParam);
            }
            catch (Exception e)
            {
                Logger.LogException(this, e);
            }
        }

        /// <summary>
        /// Sets the torch through Camera2's CameraManager on the first camera ID the system lists,
        /// without going through the camera source, and stores the inverse of its argument in
        /// isTorch like setFlash. An empty camera list throws on the index, and the exception is
        /// logged.
        /// </summary>
        private void enableFlash(bool value)
        {
            try {
                isTorch = !value; 
                var manager = (CameraManager)GetSystemService("camera");
                string[] cameraList = manager.GetCameraIdList();
                string cameraID = cameraList[0];
                manager.SetTorchMode(cameraID, value);
            } catch(Exception e) {
                Logger.LogException(this, e);
            }
        }
        
        protected override void OnResume ()
        {
            base.OnResume ();
            // While the helper's permission dialog is on screen, OnResume neither asks again nor
            // builds the source.
            if (requestpermission.PermissionRequestDialog==null ||!requestpermission.PermissionRequestDialog.IsShowing)
            {
                // Any answer other than permissionAsking is taken to mean permission is held, so
                // the source is built right away. While the system prompt is pending,
                // OnRequestPermissionsResult builds it instead.
                if (requestpermission.RequestCameraPermissions(RuntimePermissionUtil.CameraRequestCode)
                    !=AskRuntimePermission.permissionAsking)
                {
                    doWork();
                }

            }
            // Runs on every resume, even when no source was built, because OnPause stopped the
            // preview.
            StartCameraSource ();
        }

        

        protected override void OnPause ()
        {
            base.OnPause ();
            // Only the preview stops here; the source is kept until OnDestroy releases it.
            mPreview.Stop ();
        }

        protected override void OnDestroy ()
        {
            // The source is null when permission was never granted or a start failed.
            if (mCameraSource != null) {
                mCameraSource.Release ();
            }

            base.OnDestroy ();
        }

        void StartCameraSource ()
        {
            try {
                mPreview.Start (mCameraSource, mGraphicOverlay);
                // Waits 4000 ms on a separate thread so the UI thread is not blocked, then runs
                // setAutoFocus on the UI thread. If the camera can't be reached by then,
                // setAutoFocus just returns.
                System.Threading.ThreadStart starter = delegate
            {
                    System.Threading.Thread.Sleep(4000);
                    RunOnUiThread(() =>
                {
                    setAutoFocus();
                });   
                };
                new System.Threading.Thread(starter).Start();

            } catch (Exception e) {
                Logger.LogException (this, e);
                // Dropping the failed source lets the next doWork build a fresh one, since doWork
                // returns early while a source exists.
                mCameraSource.Release ();
                mCameraSource = null;
            }
        }

        /// <summary>
        /// Inherits Java.Lang.Object so the Java MultiProcessor can hold it as its factory. Each
        /// Create call returns an independent tracker that shares the one overlay and activity.
        /// </summary>
        class GraphicBarcodeTrackerFactory:Java.Lang.Object,Android.Gms.Vision.MultiProcessor.IFactory
        {
            Activity act;
            public GraphicBarcodeTrackerFactory (GraphicOverlay overlay,Activity acti)
            {
                Overlay = overlay; act = acti;
            }

            public GraphicOverlay Overlay {
                get;
                private set;
            }

            public Android.Gms.Vision.Tracker Create (Java.Lang.Object item)
            {
                return new GraphicBarcodeTracker (Overlay,act);
            }
        }

        /// <summary>
        /// Follows one detected barcode. OnNewItem tags its graphic with the detector's id,
        /// OnUpdate returns the value and finishes the activity, and OnMissing or OnDone take the
        /// graphic off the overlay.
        /// </summary>
        class GraphicBarcodeTracker:Android.Gms.Vision.Tracker
        {
            GraphicOverlay mOverlay;
            BarcodeGraphic mBarcodeGraphic;
            Activity _activity;

            public GraphicBarcodeTracker (GraphicOverlay overlay,Activity acti)
            {
                mOverlay = overlay;
                mBarcodeGraphic = new BarcodeGraphic (overlay);
                _activity = acti;
            }

            public override void OnNewItem (int idValue, Java.Lang.Object item)
            {
                mBarcodeGraphic.Id = idValue;
            }

            /// <summary>
            /// SetResult has to come before Finish, or the caller won't receive the scanned value.
            /// changeColor posts to the UI thread because this callback comes from the detector.
            /// Once the activity is finishing, later frames and other barcodes are ignored.
            /// </summary>
            public override void OnUpdate (Android.Gms.Vision.Detector.Detections detections, Java.Lang.Object item)
            {
                if (_activity.IsFinishing) return;
                changeColor();
                // JavaCast turns the Java object the detector passes into the Barcode binding, and
                // RawValue is its unformatted content.
                var scannedData = item.JavaCast<Barcode> ().RawValue;
                Android.Content.Intent dataIntent = new Android.Content.Intent();
                // The extra key comes from a string resource, so the caller must read the value
                // under the same resource string.
                dataIntent.PutExtra(_activity.GetString(Resource.String.intentKey_BarcodeString), scannedData);
                _activity.SetResult(Android.App.Result.Ok, dataIntent);
                var helper = new Helper(_activity);
                helper.playBarcodeSuccessSound();
                _activity.Finish ();
                Logger.LogInfo (_activity, $"Scanned barcode:{scannedData}");
                mBarcodeGraphic.UpdateBarcode (item.JavaCast<Barcode> ());
            }
            /// <summary>
            /// Picks, among sizes whose width/height ratio lies within 0.2 of w/h, the one whose
            /// height is closest to h. If no size fits the ratio, it falls back to the closest
            /// height overall, and null sizes give null. Ties keep the earlier size because the
            /// comparison is strict.
            /// </summary>
            Android.Util.Size getOptimalSize(List<Size> sizes, int w, int h)
            {
                double ASPECT_TOLERANCE = 0.2;
                double targetRatio = ((double)w) / h;
                if (sizes == null) return null;

                Android.Util.Size optimalSize = null;
                double minDiff = Double.MaxValue;

                int targetHeight = h;

                // Try to find an size match aspect ratio and size
                foreach (Size size in sizes)
                {
                    double ratio = ((double)size.Width) / size.Height;
                    // Example: for w=640 and h=480 the target ratio is 1.333. 1280x720 has ratio
                    // 1.778, which is off by 0.444, so it is skipped, while 640x480 matches
                    // exactly and wins with minDiff 0.
                    if (Math.Abs(ratio - targetRatio) > ASPECT_TOLERANCE) continue;
                    if (Math.Abs(size.Height - targetHeight) < minDiff)
                    {
                        optimalSize = size;
                        minDiff = Math.Abs(size.Height - targetHeight);
                    }
                }

                // Cannot find the one match the aspect ratio, ignore the requirement
                if (optimalSize == null)
                {
                    // Example: if only 1920x1080 and 1280x720 were given for 640x480, both fail
                    // the ratio test, and 1280x720 is chosen because its height is 240 away
                    // against 600.
                    minDiff = Double.MaxValue;
                    foreach (Size size in sizes)
                    {
                        if (Math.Abs(size.Height - targetHeight) < minDiff)
                        {
                            optimalSize = size;
                            minDiff = Math.Abs(size.Height - targetHeight);
                        }
                    }
                }
                return optimalSize;
            }

            /// <summary>
            /// Looks the line up again on each call instead of keeping a reference, and returns
            /// when it isn't found.
            /// </summary>
            void changeColor()
            {

                View scanning_line = _activity.FindViewById(Resource.Id.scanning_line);
                if (scanning_line == null) return;
                _activity.RunOnUiThread(() =>
                {                      
                 scanning_line.SetBackgroundColor(new Android.Graphics.Color( ContextCompat.GetColor(_activity, Resource.Color.aqua)));
                });
            }
            public override void OnMissing (Android.Gms.Vision.Detector.Detections detections)
            {
                mOverlay.Remove (mBarcodeGraphic);
            }

            public override void OnDone ()
            {
                mOverlay.Remove (mBarcodeGraphic);
            }
        }
    }

}
