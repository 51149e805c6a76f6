// Stand-in for Android.Manifest of Mono.Android: the names of the platform's permissions.
namespace Android
{
    public static class Manifest
    {
        /// <summary>
        /// Holds five permission names; Mono.Android's Manifest.Permission declares many more.
        /// </summary>
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string Camera = "android.permission.CAMERA";
            public const string CallPhone = "android.permission.CALL_PHONE";
            public const string ReadContacts = "android.permission.READ_CONTACTS";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}
