// Stand-in for android.os.StrictMode (Android.OS of Mono.Android): the VM policy in force; the device detects
// nothing, so a policy only is kept.
namespace Android.OS
{
    public static class StrictMode
    {
        public static void SetVmPolicy(VmPolicy policy)
        {
        }

        public sealed class VmPolicy : Java.Lang.Object
        {
            VmPolicy()
            {
            }

            public sealed class Builder : Java.Lang.Object
            {
                public VmPolicy Build()
                {
                    return new VmPolicy();
                }
            }
        }
    }
}
