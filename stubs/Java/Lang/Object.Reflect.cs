// Stand-in for the reflection side of java.lang.Object and for java.lang.Class (Mono.Android): an object's
// class, whose declared fields are the stand-in object's own fields.
using System.Linq;
using System.Reflection;

namespace Java.Lang
{
    public partial class Object
    {
        public Class Class => new Class(GetType());
    }

    public sealed class Class : Object
    {
        readonly System.Type type;

        internal Class(System.Type type)
        {
            this.type = type;
        }

        /// <summary>The fields this class itself declares (not inherited ones), of every access.</summary>
        public Java.Lang.Reflect.Field[] GetDeclaredFields()
        {
            return type.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Select(f => new Java.Lang.Reflect.Field(f))
                .ToArray();
        }
    }
}
