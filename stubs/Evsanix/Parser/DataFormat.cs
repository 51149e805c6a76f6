// Stand-in for the Java class com.evsanix.parser.DataFormat of the barcode SDK: the int constants that select
// the data format a parser reads.
namespace Stubs.Evsanix.Parser
{
    [JavaClass("com/evsanix/parser/DataFormat")]
    internal sealed class DataFormat
    {
        public const int GS1AI = 1;
        public const int HIBC = 2;
        public const int DLID = 3;

        public DataFormat()
        {
        }
    }
}
