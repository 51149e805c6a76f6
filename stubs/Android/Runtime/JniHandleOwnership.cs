// Stand-in for Android.Runtime.JniHandleOwnership of Mono.Android: how a wrapper takes over a JNI handle.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        DoNotRegister = 16,
        TransferGlobalRef = 2,
    }
}
