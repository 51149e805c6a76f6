// Stand-in for the Java class com.evsanix.recognition.NativeHandle of the barcode SDK: a Java object owning a
// native resource, known by a handle until release(handle) frees it.
using System.Threading;

namespace Stubs.Evsanix.Recognition
{
    [JavaClass("com/evsanix/recognition/NativeHandle")]
    internal class NativeHandle
    {
        static long lastHandle;

        protected long nativeHandle;

        protected NativeHandle()
        {
            nativeHandle = Interlocked.Increment(ref lastHandle);
        }

        protected virtual void release(long handle)
        {
            if (handle != 0 && handle == nativeHandle)
                nativeHandle = 0;
        }

        protected void checkNotReleased()
        {
            if (nativeHandle == 0)
                throw JavaException.IllegalState(GetType().Name + " has been released");
        }
    }
}
