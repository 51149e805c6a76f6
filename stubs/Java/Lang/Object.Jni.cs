// Stand-in for the JNI side of Java.Lang.Object of Mono.Android: the handle that stands for the Java object,
// the threshold class and type, and GetObject, which wraps a Java object (given by its handle) as its managed
// peer, or as a new wrapper of the type its Java class is registered for (else of the requested type).
using System;
using Android.Runtime;
using Stubs;

namespace Java.Lang
{
    public partial class Object
    {
        public IntPtr Handle { get; private set; }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = JavaVm.Attach(this, value, transfer);
        }

        /// <summary>A stand-in that is its own Java object gets a handle for itself when first passed to Java.</summary>
        internal void AttachSelf(IntPtr value)
        {
            Handle = value;
        }

        /// <summary>The Java class this wrapper binds (the bound class's class_ref); java.lang.Object here.</summary>
        protected virtual IntPtr ThresholdClass {
            get { return JNIEnv.FindClass("java/lang/Object", ref java_lang_Object); }
        }

        static IntPtr java_lang_Object;

        protected virtual Type ThresholdType {
            get { return typeof(Object); }
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            return GetObject<T>(handle, transfer);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            return (T) JavaVm.GetObject(handle, transfer, typeof(T));
        }
    }
}
