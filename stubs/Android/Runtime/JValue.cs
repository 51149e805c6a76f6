// Stand-in for Android.Runtime.JValue of Mono.Android: one JNI argument (the C union jvalue), filled by the
// binding's stack buffers and read by the JNI stand-in according to the called method's signature.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal sbyte b;
        [FieldOffset(0)] internal char c;
        [FieldOffset(0)] internal short s;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JValue(int value) : this() { i = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(IntPtr value) : this() { l = value; }

        /// <summary>A Java object crosses as its handle (a null reference as a null handle).</summary>
        public JValue(Java.Lang.Object value) : this()
        {
            l = Stubs.JavaVm.HandleOf(value);
        }
    }
}
