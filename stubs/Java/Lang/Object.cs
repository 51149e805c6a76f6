// Stand-in for Java.Lang.Object of Mono.Android: the base of every Java-side object: its constructors,
// the conversions between .NET strings and arrays and Java objects, ToString and Dispose. Its JNI members
// (handle, threshold class and type, GetObject) are in Object.Jni.cs, its Class in Object.Reflect.cs.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IDisposable
    {
        /// <summary>The elements when this object stands for a Java array.</summary>
        Object[] elements;

        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>Like Java's Object.toString: the class name and the hash code in hex.</summary>
        public override string ToString()
        {
            return GetType().FullName + "@" + GetHashCode().ToString("x");
        }

        /// <summary>A .NET string as a java.lang.String.</summary>
        public static implicit operator Object(string value)
        {
            return value == null ? null : new String(value);
        }

        public static explicit operator string(Object value)
        {
            return value?.ToString();
        }

        /// <summary>A .NET array of Java objects as a Java array.</summary>
        public static implicit operator Object(Object[] value)
        {
            return value == null ? null : new Object { elements = value };
        }

        public static explicit operator Object[](Object value)
        {
            if (value == null)
                return null;
            return value.elements ?? throw new InvalidCastException(value.GetType().FullName + " is not an array");
        }
    }
}
