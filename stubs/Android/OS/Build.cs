// Stand-in for android.os.Build and BuildVersionCodes (Android.OS of Mono.Android): the stand-in device's
// identity and its Android version (11, API level 30).
namespace Android.OS
{
    public static class Build
    {
        public static string Brand => "generic";
        public static string Device => "standin";
        public static string Model => "Stand-in Phone";
        public static string Id => "RP1A.201005.001";
        public static string Product => "standin";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
            public static string Sdk => ((int)SdkInt).ToString();
            public static string Release => "11";
            public static string Incremental => "1";
        }
    }

    public enum BuildVersionCodes
    {
        Kitkat = 19,
        Lollipop = 21,
        R = 30,
    }
}
