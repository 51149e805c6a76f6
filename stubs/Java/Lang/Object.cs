// Stand-in for Java.Lang.Object of Mono.Android: the base of every Java-side object. Its JNI members
// (handle, threshold class and type, GetObject) are in Object.Jni.cs.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IDisposable
    {
        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public virtual void Dispose()
        {
        }
    }
}
