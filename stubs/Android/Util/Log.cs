// Stand-in for android.util.Log (Android.Util.Log of Mono.Android): logcat; each line prints as
// "[log] I/TAG: message" (E for errors).
using Stubs;

namespace Android.Util
{
    public static class Log
    {
        public static int Info(string tag, string msg)
        {
            return Write("I", tag, msg);
        }

        public static int Error(string tag, string msg)
        {
            return Write("E", tag, msg);
        }

        static int Write(string priority, string tag, string msg)
        {
            Device.Event("log", priority + "/" + tag + ": " + msg);
            return (msg ?? "").Length;
        }
    }
}
