using System;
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
            format == "gs1ai" ? DataFormat.Gs1ai : format == "hibc" ? DataFormat.Hibc : format == "dlid" ? DataFormat.Dlid : int.Parse(format));

        static string[] Names(ParserResult result) => result.Fields.Select(f => f.Name).ToArray();

        [Fact]
        public void ParsesAGs1PayloadIntoNamedRawAndParsedFields()
        {
            var fields = NewParser("gs1ai").ParseString("0109501101530003" + "17251200" + "3103001250" + "10AB-12\u001d" + "21SER1\u001d" + "37120").Fields;

            Assert.Equal(new[] { "01", "17", "3103", "10", "21", "37" }, fields.Select(f => f.Name));
            Assert.Equal(new[] { "09501101530003", "251200", "001250", "AB-12", "SER1", "120" }, fields.Select(f => f.RawString));
            Assert.Equal(new[] { "09501101530003", "1.250", "AB-12", "SER1", "120" }, fields.Where(f => f.Name != "17").Select(f => f.Parsed.ToString()));
            Assert.Matches(@"^Wed Dec 31 00:00:00 \S+ 2025$", fields[1].Parsed.ToString()); // day 00: the month's last day
            Assert.IsType<Java.Lang.Long>(fields[5].Parsed);
        }

        [Theory]
        [InlineData("(01)09501101530003(3102)001250(10)AB-12(21)SER1")]
        [InlineData("]d2010950110153000331020012501" + "0AB-12\u001d21SER1")]
        [InlineData("\u001d01095011015300033102001250\u001d10AB-12\u001d21SER1\u001d")]
        public void ReadsGs1BracketedFormAndVariableLengthDataEndedByGs(string payload)
        {
            var fields = NewParser("gs1ai").ParseString(payload).Fields;

            Assert.Equal(new[] { "01", "3102", "10", "21" }, fields.Select(f => f.Name));
            Assert.Equal(new[] { "09501101530003", "12.50", "AB-12", "SER1" }, fields.Select(f => f.Parsed.ToString()));
        }

        [Theory]
        [InlineData("+A123BJC5D6E71G", "LIC PCN UOM", "A123 BJC5D6E7 1")]
        [InlineData("+$$3251231LOT42/S77GD", "EXP LOT SN LINK", "251231 LOT42 77 G")]
        [InlineData("+$$8053251231LOT1GP", "QTY EXP LOT LINK", "05 251231 LOT1 G")]
        [InlineData("+24365ABC9GX", "EXP LOT LINK", "24365 ABC9 G")]
        [InlineData("+A123BJC5D6E1/$$0227LOT5/16D20240115Y", "LIC PCN UOM EXP LOT MFG", "A123 BJC5D6E 1 0227 LOT5 20240115")]
        public void ParsesHibcPrimaryAndSecondaryData(string payload, string names, string raws)
        {
            var fields = NewParser("hibc").ParseString(payload).Fields;

            Assert.Equal(names.Split(' '), fields.Select(f => f.Name));
            Assert.Equal(raws.Split(' '), fields.Select(f => f.RawString));
        }

        [Theory]
        [InlineData("USA", "01151990")]
        [InlineData("CAN", "19900115")]
        public void ParsesDlidRawDataWithTheCountrysDateOrder(string country, string birth)
        {
            var payload = "@\n\u001e\rANSI 636014100002DL00410053ZV00940007"
                + "DLDAQD1234567\nDCSDOE\nDACJANE\nDBB" + birth + "\nDBC2\nDCG" + country + "\rZVZVA7\r";

            var result = NewParser("dlid").ParseRawData(Encoding.Latin1.GetBytes(payload));

            Assert.Equal(new[] { "IIN", "AAMVAVersion", "JurisdictionVersion", "NumberOfEntries", "Subfile", "Subfile",
                "DAQ", "DCS", "DAC", "DBB", "DBC", "DCG", "ZVA" }, Names(result));
            var fields = result.Fields;
            Assert.Equal(new[] { "DL", "ZV" }, fields.Where(f => f.Name == "Subfile").Select(f => f.Parsed.ToString()));
            Assert.Matches(@"^Mon Jan 15 00:00:00 \S+ 1990$", fields[9].Parsed.ToString());
            Assert.Equal("female", fields[10].Parsed.ToString());
        }

        [Theory]
        [InlineData("hibc", "+A123BJC5D6E71H", "check character is 'H', 'G' expected")]
        [InlineData("hibc", "A123BJC5D6E71G", "must start with '+'")]
        [InlineData("gs1ai", "0109501101530008", "check digit")]
        [InlineData("gs1ai", "010950110153000317251301", "not a valid date")]
        [InlineData("gs1ai", "10ABCDEFGHIJKLMNOPQRSTU", "20 expected")]
        [InlineData("gs1ai", "0509501101530003", "unknown application identifier")]
        [InlineData("dlid", "ANSI 636014100001DL00310010DLDAQ1", "compliance indicator")]
        [InlineData("99", "x", "unknown data format")]
        public void RejectsInvalidPayloadsWithAJavaException(string format, string payload, string message)
        {
            var e = Assert.ThrowsAny<Java.Lang.Throwable>(() => NewParser(format).ParseString(payload));

            Assert.Contains("IllegalArgumentException", e.Message);
            Assert.Contains(message, e.Message);
        }
    }
}
