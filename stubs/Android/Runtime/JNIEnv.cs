// Stand-in for Android.Runtime.JNIEnv of Mono.Android: the JNI calls the binding library makes, carried out on
// the stand-in device's Java side (Stubs.JavaVm): classes found by Java name, field and method IDs by name and
// signature, object creation, virtual, non-virtual and static calls, strings, arrays and references.
using System;
using Stubs;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        // ---- classes, fields, methods ----

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle != IntPtr.Zero)
                return cachedJniClassHandle;
            return cachedJniClassHandle = JavaVm.NewRef(JavaVm.FindClass(classname));
        }

        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig)
        {
            return JavaVm.GetMemberId(jclass, name, sig, true, true);
        }

        public static int GetStaticIntField(IntPtr jclass, IntPtr jfieldID)
        {
            return (int) JavaVm.GetStaticField(jfieldID);
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            return JavaVm.GetMemberId(kls, name, signature, false, false);
        }

        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string sig)
        {
            return JavaVm.GetMemberId(jclass, name, sig, true, false);
        }

        // ---- object creation: allocate, then run the constructor ----

        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            return JavaVm.AllocObject(jclass);
        }

        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            return JavaVm.AllocObject(jclass);
        }

        /// <summary>For a managed subclass: an instance of the Java class its nearest registered base binds.</summary>
        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            // Mono.Android instantiates the Java class generated for the managed type itself; here
            // the object is of the registered class found, so the Java side never sees the
            // subclass.
            var jclass = ClassOf(type);
            GetMethodID(jclass, "<init>", jniCtorSignature);
            return JavaVm.AllocObject(jclass);
        }

        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            fixed (JValue* args = constructorParameters)
                return StartCreateInstance(type, jniCtorSignature, args);
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            JavaVm.Call(instance, constructorId, constructorParameters, true);
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            fixed (JValue* args = constructorParameters)
                FinishCreateInstance(instance, jclass, constructorId, args);
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
        {
            var jclass = JavaVm.NewRef(JavaVm.ClassOf(JavaVm.Deref(instance)));
            try {
                FinishCreateInstance(instance, jclass, GetMethodID(jclass, "<init>", jniCtorSignature), constructorParameters);
            } finally {
                DeleteLocalRef(jclass);
            }
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
            fixed (JValue* args = constructorParameters)
                FinishCreateInstance(instance, jniCtorSignature, args);
        }

        static IntPtr ClassOf(Type type)
        {
            for (var t = type; t != null; t = t.BaseType) {
                var register = (RegisterAttribute) Attribute.GetCustomAttribute(t, typeof(RegisterAttribute), false);
                if (register != null)
                    return JavaVm.NewRef(JavaVm.FindClass(register.Name));
            }
            throw new NotSupportedException("No Java class is registered for " + type.FullName);
        }

        // ---- calls ----

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod)
        {
            return CallObjectMethod(jobject, jmethod, null);
        }

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return JavaVm.NewRef(JavaVm.Call(jobject, jmethod, parms, false));
        }

        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod)
        {
            return JavaVm.NewRef(JavaVm.Call(jobject, jmethod, null, true));
        }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            JavaVm.Call(jobject, jmethod, parms, false);
        }

        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            JavaVm.Call(jobject, jmethod, parms, true);
        }

        public static unsafe bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return (bool) JavaVm.Call(IntPtr.Zero, jmethod, parms, false);
        }

        public static unsafe int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return (int) JavaVm.Call(IntPtr.Zero, jmethod, parms, false);
        }

        public static unsafe long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return (long) JavaVm.Call(IntPtr.Zero, jmethod, parms, false);
        }

        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return JavaVm.NewRef(JavaVm.Call(IntPtr.Zero, jmethod, parms, false));
        }

        // ---- strings, arrays, references ----

        public static IntPtr NewString(string text)
        {
            return JavaVm.NewRef(text);
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = (string) JavaVm.Deref(value);
            if (JavaVm.Transfers(transfer))
                DeleteLocalRef(value);
            return text;
        }

        /// <summary>A Java byte[] holding a copy of the managed array.</summary>
        public static IntPtr NewArray(byte[] array)
        {
            return array == null ? IntPtr.Zero : JavaVm.NewRef(array.Clone());
        }

        /// <summary>Copies the Java array's elements back into the managed array.</summary>
        public static void CopyArray(IntPtr src, byte[] dest)
        {
            if (dest == null)
                throw new ArgumentNullException(nameof(dest));
            var source = (byte[]) JavaVm.Deref(src);
            Array.Copy(source, dest, Math.Min(source.Length, dest.Length));
        }

        /// <summary>A managed array of the Java array's elements, each wrapped as elementType.</summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var source = (Array) JavaVm.Deref(array_ptr);
            if (source == null)
                return null;
            var result = Array.CreateInstance(element_type, source.Length);
            for (int i = 0; i < source.Length; i++)
                result.SetValue(JavaVm.GetObject(JavaVm.NewRef(source.GetValue(i)), JniHandleOwnership.TransferLocalRef, element_type), i);
            if (JavaVm.Transfers(transfer))
                DeleteLocalRef(array_ptr);
            return result;
        }

        public static IntPtr ToLocalJniHandle(Java.Lang.Object value)
        {
            return value == null ? IntPtr.Zero : JavaVm.NewRef(JavaVm.Deref(JavaVm.HandleOf(value)));
        }

        public static void DeleteLocalRef(IntPtr jobject)
        {
            JavaVm.DeleteRef(jobject);
        }
    }
}
