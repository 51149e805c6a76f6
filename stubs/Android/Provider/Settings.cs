// Stand-in for android.provider.Settings and MediaStore (Android.Provider of Mono.Android): the intent actions
// of the settings app and the camera, and the extra naming where a photo is written.
namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
    }

    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }
}
