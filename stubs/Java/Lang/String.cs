// Stand-in for java.lang.String (Java.Lang.String of Mono.Android): a Java string holding a .NET one.
namespace Java.Lang
{
    public sealed class String : Object
    {
        readonly string value;

        public String(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }
    }
}
