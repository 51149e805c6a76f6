// Stand-in for Java.Interop.ExportAttribute of Mono.Android: gives a method the Java name by which Java code
// (a layout's android:onClick, a page calling a JavaScript interface) calls it.
using System;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute()
        {
        }

        public ExportAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
