// Stand-in for the Java class com.evsanix.parser.Parser of the barcode SDK: a parser for one data format (GS1
// application identifiers, HIBC, AAMVA driver licence/ID), made in a recognition context. A payload it can't
// read is rejected with an IllegalArgumentException.
using System;
using System.Collections.Generic;
using System.Text;
using Stubs.Evsanix.Recognition;

namespace Stubs.Evsanix.Parser
{
    [JavaClass("com/evsanix/parser/Parser")]
    internal sealed class Parser : NativeHandle
    {
        readonly Func<string, List<Field>> parse;

        public Parser(RecognitionContext context, int dataFormat)
        {
            if (context == null)
                throw JavaException.NullPointer("context == null");
            switch (dataFormat) {
            case DataFormat.GS1AI: parse = Gs1AiFormat.Parse; break;
            case DataFormat.HIBC: parse = HibcFormat.Parse; break;
            case DataFormat.DLID: parse = DlidFormat.Parse; break;
            default: throw JavaException.IllegalArgument("unknown data format " + dataFormat);
            }
        }

        public ParserResult parseString(string data)
        {
            checkNotReleased();
            if (data == null)
                throw JavaException.NullPointer("data == null");
            return new ParserResult(parse(data));
        }

        /// <summary>The bytes as read from the code, one character per byte (ISO 8859-1).</summary>
        public ParserResult parseRawData(byte[] data)
        {
            if (data == null)
                throw JavaException.NullPointer("data == null");
            return parseString(Encoding.Latin1.GetString(data));
        }
    }
}
