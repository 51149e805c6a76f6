// Part of the stand-in Java side of the barcode SDK's parser (com.evsanix.parser): AAMVA driver licence and
// ID card data (DLID, the PDF417 of North American licences). The header: '@', the data element separator,
// record separator and segment terminator (normally LF, RS, CR), the file type "ANSI " (or "AAMVA"), the
// issuer identification number (IIN, 6 digits), the AAMVA version (2), from version 2 on the jurisdiction
// version (2), and the number of entries (2); then one designator per subfile: its type ("DL", "ID", or a
// jurisdiction's "Z?"), offset (4) and length (4). Each subfile holds data elements, a three-letter element ID
// (DAQ customer ID number, DCS family name, DAC first name, DBB date of birth, DBA expiry date...) and its
// value. Dates are MMDDCCYY in the USA and CCYYMMDD in Canada (DCG) and in version 1.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Stubs.Evsanix.Parser
{
    internal static class DlidFormat
    {
        static readonly string[] dateElements = { "DBA", "DBB", "DBD", "DDB", "DDC", "DDH", "DDI", "DDJ" };

        public static List<Field> Parse(string payload)
        {
            var data = payload.TrimStart(' ', '\t', '\r', '\n');
            if (data.Length < 19 || data[0] != '@')
                throw JavaException.IllegalArgument("DLID: data must start with the compliance indicator '@' and a header");
            char elementSeparator = data[1], segmentTerminator = data[3];
            var fileType = data.Substring(4, 5);
            if (fileType != "ANSI " && fileType != "AAMVA")
                throw JavaException.IllegalArgument("DLID: file type '" + fileType + "' is not ANSI");
            var iin = Digits(data, 9, 6, "issuer identification number");
            var version = Digits(data, 15, 2, "AAMVA version");
            var versionNumber = int.Parse(version);
            var fields = new List<Field> {
                new Field("IIN", iin, iin),
                new Field("AAMVAVersion", version, (long) versionNumber),
            };
            int position = 17;
            if (versionNumber >= 2) {
                var jurisdictionVersion = Digits(data, position, 2, "jurisdiction version");
                fields.Add(new Field("JurisdictionVersion", jurisdictionVersion, long.Parse(jurisdictionVersion)));
                position += 2;
            }
            var entries = Digits(data, position, 2, "number of entries");
            var entryCount = int.Parse(entries);
            fields.Add(new Field("NumberOfEntries", entries, (long) entryCount));
            position += 2;

            var elements = new List<KeyValuePair<string, string>>();
            var designators = new List<string>();
            for (int i = 0; i < entryCount; i++) {
                if (position + 10 > data.Length)
                    throw JavaException.IllegalArgument("DLID: subfile designator " + (i + 1) + " is missing");
                var designator = data.Substring(position, 10);
                var type = designator.Substring(0, 2);
                Digits(designator, 2, 8, "subfile offset and length");
                fields.Add(new Field("Subfile", designator, type));
                designators.Add(designator);
                position += 10;
            }
            foreach (var designator in designators) {
                var type = designator.Substring(0, 2);
                // The offset counts from the start of the file; where a jurisdiction got it wrong, the subfile is
                // found by its type after the designators.
                var start = int.Parse(designator.Substring(2, 4));
                if (start + 2 > data.Length || data.Substring(start, 2) != type)
                    start = data.IndexOf(type, position, StringComparison.Ordinal);
                if (start < 0)
                    throw JavaException.IllegalArgument("DLID: subfile " + type + " is missing");
                var end = data.IndexOf(segmentTerminator, start);
                var subfile = data.Substring(start + 2, (end < 0 ? data.Length : end) - start - 2);
                foreach (var element in subfile.Split(elementSeparator)) {
                    var text = element.Trim('\r', '\n', '\u001e');
                    if (text.Length == 0)
                        continue;
                    if (text.Length < 3 || !text.Take(3).All(c => c >= 'A' && c <= 'Z' || c >= '0' && c <= '9'))
                        throw JavaException.IllegalArgument("DLID: '" + text + "' is not a data element");
                    elements.Add(new KeyValuePair<string, string>(text.Substring(0, 3), text.Substring(3)));
                }
            }
            if (elements.Count == 0)
                throw JavaException.IllegalArgument("DLID: no data elements");

            var country = elements.FirstOrDefault(e => e.Key == "DCG").Value?.Trim();
            var yearFirst = country == "CAN" || versionNumber < 2;
            foreach (var element in elements)
                fields.Add(new Field(element.Key, element.Value, Value(element.Key, element.Value.Trim(), yearFirst)));
            return fields;
        }

        static string Digits(string data, int start, int length, string what)
        {
            var text = start + length <= data.Length ? data.Substring(start, length) : "";
            if (text.Length != length || !text.All(c => c >= '0' && c <= '9'))
                throw JavaException.IllegalArgument("DLID: the header's " + what + " is not " + length + " digits");
            return text;
        }

        static object Value(string id, string value, bool yearFirst)
        {
            if (dateElements.Contains(id)) {
                var formats = yearFirst ? new[] { "yyyyMMdd", "MMddyyyy" } : new[] { "MMddyyyy", "yyyyMMdd" };
                foreach (var format in formats)
                    if (DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                        return new JavaDate(date);
                throw JavaException.IllegalArgument("DLID: " + id + " '" + value + "' is not a date");
            }
            if (id == "DBC")
                return value == "1" || value == "M" ? "male" : value == "2" || value == "F" ? "female" : value == "9" ? "not specified" : value;
            return value;
        }
    }
}
