// Stand-in for the JNI side of Java.Lang.Object of Mono.Android: the handle that stands for the Java object.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object
    {
        public IntPtr Handle { get; private set; }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
        }
    }
}
