// Stand-in for android.app.Activity (Android.App.Activity of Mono.Android): a screen of the app. The device
// creates it and runs its lifecycle on the UI thread (Device.Apps.cs); it has a window whose content is a
// layout of the app, starts other activities (for a result), asks for permissions and finishes.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Stubs;

namespace Android.App
{
    public class Activity : Context
    {
        Window window;
        ActionBar actionBar;

        public Activity()
        {
        }

        public Activity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        #region State kept by the device
        internal bool Started, Resumed, Finishing;
        internal Activity ResultTo;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        #endregion

        public Intent Intent { get; set; }

        public Window Window => window ?? (window = new Window(this));

        public ActionBar ActionBar => actionBar ?? (actionBar = new ActionBar(this));

        public string Title { get; set; }

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        /// <summary>True once Finish was called.</summary>
        public bool IsFinishing => Finishing;

        /// <summary>True for the activity at the bottom of the app's stack.</summary>
        public bool IsTaskRoot => Device.IsTaskRoot(this);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        /// <summary>The back key: the activity finishes.</summary>
        public virtual void OnBackPressed()
        {
            Finish();
        }

        #region Called by the device on the UI thread
        internal void PerformCreate() => OnCreate(null);
        internal void PerformStart() { Started = true; OnStart(); }
        internal void PerformResume() { Resumed = true; OnResume(); Window.Show(); }
        internal void PerformPause() { Resumed = false; OnPause(); }
        internal void PerformStop() { Started = false; Window.Hide(); OnStop(); }
        internal void PerformDestroy() => OnDestroy();
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
        #endregion

        public void SetContentView(int layoutResID)
        {
            Window.SetContent(Device.Inflate(this, layoutResID));
        }

        public View FindViewById(int id)
        {
            return Window.DecorView.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        /// <summary>Runs the action on the UI thread: now when called on it, else queued.</summary>
        public void RunOnUiThread(Action action)
        {
            Device.RunOnUi(action);
        }

        public override void StartActivity(Intent intent)
        {
            Device.StartActivity(this, intent, -1);
        }

        /// <summary>Starts the activity; when it finishes, OnActivityResult gets its result under requestCode.</summary>
        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Device.StartActivity(this, intent, requestCode);
        }

        public void SetResult(Result resultCode)
        {
            SetResult(resultCode, null);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish()
        {
            Finishing = true;
            Device.Finish(this);
        }

        /// <summary>Asks the user for the permissions; OnRequestPermissionsResult gets the answer under requestCode.</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            Device.RequestPermissions(this, permissions, requestCode);
        }

        /// <summary>True when the user denied the permission before but may still be asked again.</summary>
        public bool ShouldShowRequestPermissionRationale(string permission)
        {
            return Device.ShouldShowRationale(permission);
        }

        /// <summary>The animations between activities; the device renders none.</summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }
    }
}
