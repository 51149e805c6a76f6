// Stand-in for Android.Support.V4.Content.ContextCompat (Android Support v4): whether the app holds a
// permission, and the app's colours (Resources/values/colors.xml).
using Android.Content;
using Android.Content.PM;
using Stubs;

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static int CheckSelfPermission(Context context, string permission)
        {
            return (int)(Device.IsGranted(permission) ? Permission.Granted : Permission.Denied);
        }

        /// <summary>The colour (ARGB) of the app's Resource.Color id.</summary>
        public static int GetColor(Context context, int id)
        {
            return Device.ColorResource(id) ?? throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
        }
    }
}
