// Stand-in for android.os.Process (Android.OS.Process of Mono.Android): the app's process id, and killing
// it (the device's app process ends: "[process] killed", the UI thread stops).
using Stubs;

namespace Android.OS
{
    public static class Process
    {
        public static int MyPid()
        {
            return System.Environment.ProcessId;
        }

        public static void KillProcess(int pid)
        {
            if (pid == MyPid())
                Device.KillProcess();
        }
    }
}
