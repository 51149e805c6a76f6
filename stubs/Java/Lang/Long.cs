// Stand-in for java.lang.Long (Java.Lang.Long of Mono.Android): a boxed 64-bit integer.
namespace Java.Lang
{
    public sealed class Long : Object
    {
        readonly long value;

        public Long(long value)
        {
            this.value = value;
        }

        public long LongValue()
        {
            return value;
        }

        public override string ToString()
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
