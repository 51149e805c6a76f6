/*
 * Exercises the barcode parser binding. NewParser maps a short name to a DataFormat, and any name
 * other than gs1ai or hibc falls through to DLID. Each test parses a payload and checks the field
 * names, raw strings and parsed values, or the Java exception raised for a bad check character.
 */
using System.Linq;
using System.Text;
using Android.App;
using Com.Evsanix.Parser;
using EvsanixBarcodePicker.Android.Recognition;
using Xunit;

namespace ZalneNix.Tests.Com
{
    public class ParserTests
    {
        static Parser NewParser(string format) => new Parser(new RecognitionContext(new Application()),
            format == "gs1ai" ? DataFormat.Gs1ai : format == "hibc" ? DataFormat.Hibc : DataFormat.Dlid);

        static string[] Names(ParserResult result) => result.Fields.Select(f => f.Name).ToArray();

        [Fact]
        public void ParsesAGs1PayloadIntoNamedRawAndParsedFields()
        {
            var fields = NewParser("gs1ai").ParseString("0109501101530003" + "17251200" + "3103001250" + "10AB-12\u001d" + "21SER1\u001d" + "37120").Fields;

            Assert.Equal(new[] { "01", "17", "3103", "10", "21", "37" }, fields.Select(f => f.Name));
            Assert.Equal(new[] { "09501101530003", "251200", "001250", "AB-12", "SER1", "120" }, fields.Select(f => f.RawString));
            // 3103 carries three decimals, so 001250 parses to 1.250. Field 17 is left out of the
            // parsed-value check.
            Assert.Equal(new[] { "09501101530003", "1.250", "AB-12", "SER1", "120" }, fields.Where(f => f.Name != "17").Select(f => f.Parsed.ToString()));
            // The count comes back as a Java Long, not as a managed number.
            Assert.IsType<Java.Lang.Long>(fields[5].Parsed);
        }

        [Fact]
        public void ParsesDlidRawData()
        {
            var payload = "@\n\u001e\rANSI 636014100002DL00410053ZV00940007"
                + "DLDAQD1234567\nDCSDOE\nDACJANE\nDBB01151990\nDBC2\nDCGUSA\rZVZVA7\r";

            // ParseRawData takes bytes. Latin-1 turns each character of the payload, control
            // characters included, into exactly one byte.
            var result = NewParser("dlid").ParseRawData(Encoding.Latin1.GetBytes(payload));

            Assert.Equal(new[] { "IIN", "AAMVAVersion", "JurisdictionVersion", "NumberOfEntries", "Subfile", "Subfile",
                "DAQ", "DCS", "DAC", "DBB", "DBC", "DCG", "ZVA" }, Names(result));
            var fields = result.Fields;
            Assert.Equal("01151990", fields[9].RawString);
            // Index 9 is DBB. 01151990 is month, day and year, and it parses to a Java date
            // printed with the local time zone, hence the \S+.
            Assert.Matches(@"^Mon Jan 15 00:00:00 \S+ 1990$", fields[9].Parsed.ToString());
        }

        [Fact]
        public void RejectsAnInvalidPayloadWithAJavaException()
        {
            var e = Assert.ThrowsAny<Java.Lang.Throwable>(() => NewParser("hibc").ParseString("+A123BJC5D6E71H"));

            Assert.Contains("IllegalArgumentException", e.Message);
            Assert.Contains("check character is 'H', 'G' expected", e.Message);
        }
    }
}
