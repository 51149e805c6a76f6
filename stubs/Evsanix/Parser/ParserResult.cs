// Stand-in for the Java class com.evsanix.parser.ParserResult of the barcode SDK: the fields of a parsed payload.
using System.Collections.Generic;

namespace Stubs.Evsanix.Parser
{
    [JavaClass("com/evsanix/parser/ParserResult")]
    internal sealed class ParserResult
    {
        readonly Field[] fields;

        public ParserResult(List<Field> fields)
        {
            this.fields = fields.ToArray();
        }

        public Field[] getFields() => (Field[]) fields.Clone();
    }
}
