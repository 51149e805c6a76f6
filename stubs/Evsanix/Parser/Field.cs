// Stand-in for the Java class com.evsanix.parser.Field of the barcode SDK: one field of a parsed payload, its
// name, its data as it stands in the payload, and its parsed value (a String, Long, BigDecimal or Date).
namespace Stubs.Evsanix.Parser
{
    [JavaClass("com/evsanix/parser/Field")]
    internal class Field
    {
        readonly string name;
        readonly string rawString;
        readonly object parsed;

        public Field(string name, string rawString, object parsed)
        {
            this.name = name;
            this.rawString = rawString;
            this.parsed = parsed;
        }

        public string getName() => name;

        public string getRawString() => rawString;

        public object getParsed() => parsed;
    }
}
