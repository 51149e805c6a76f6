// Stand-in for Android.Runtime.Extensions of Mono.Android: JavaCast, the checked cast of a Java object to
// the type it is.
using System;

namespace Android.Runtime
{
    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this Java.Lang.Object instance) where TResult : Java.Lang.Object
        {
            if (instance == null)
                return null;
            return instance as TResult ?? throw new InvalidCastException("Unable to convert instance of type '" + instance.GetType().FullName + "' to type '" + typeof(TResult).FullName + "'.");
        }
    }
}
