// Stand-in for Android.Support.V4.App.ActivityCompat (Android Support v4): an activity's permission helpers
// and the callback interface for permission results.
using Android.App;
using Android.Content.PM;
using Android.Runtime;

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission)
        {
            return activity.ShouldShowRequestPermissionRationale(permission);
        }

        public interface IOnRequestPermissionsResultCallback
        {
            void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults);
        }
    }
}
