// Stand-in for java.lang.reflect.Field (Java.Lang.Reflect.Field of Mono.Android): a field of a class; a
// field that isn't public can only be read once it is made accessible.
using System.Reflection;

namespace Java.Lang.Reflect
{
    public sealed class Field : Java.Lang.Object
    {
        readonly FieldInfo info;

        internal Field(FieldInfo info)
        {
            this.info = info;
        }

        public string Name => info.Name;

        public bool Accessible { get; set; }

        public Java.Lang.Object Get(Java.Lang.Object obj)
        {
            if (!info.IsPublic && !Accessible)
                throw new System.FieldAccessException("Field " + info.Name + " is not accessible");
            return (Java.Lang.Object)info.GetValue(info.IsStatic ? null : obj);
        }
    }
}
