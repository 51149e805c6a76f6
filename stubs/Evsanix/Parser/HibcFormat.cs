// Part of the stand-in Java side of the barcode SDK's parser (com.evsanix.parser): HIBC LIC data (Health
// Industry Bar Code). Every symbol starts with '+' and ends with a mod-43 check character: the sum of the
// values of all characters before it (0-9 = 0-9, A-Z = 10-35, '-' 36, '.' 37, ' ' 38, '$' 39, '/' 40, '+' 41,
// '%' 42) modulo 43. Primary data: labeler code LIC (4, first a letter), product/catalogue number PCN (1-18),
// unit of measure UOM (1 digit). Secondary data: quantity, expiry date and lot or serial number by the '$'
// flags, or a Julian date YYJJJ and lot, then supplementary "/S" serial, "/14D" expiry, "/16D" manufacturing
// date, "/Q" quantity; alone it ends with the link character (the primary's check character), after the
// primary ("+primary/secondary") it shares the one check character.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Stubs.Evsanix.Parser
{
    /// <summary>
    /// Parse drops optional '*' delimiters, requires a leading '+', and compares the last character
    /// with CheckCharacter over everything before it. After the '+', a letter means primary data
    /// (LIC, PCN, UOM), optionally followed at the first '/' by secondary data. Anything else means
    /// secondary data alone, whose last character is kept as the LINK field. Secondary reads the
    /// '$$', '$+', '$' or Julian-date form, with Take cutting fixed-width pieces, then reads each
    /// further '/' part. Date works out day-of-year dates by hand, parses the others with
    /// ParseExact, and turns MMyy into the month's last day. Every failure throws IllegalArgument.
    /// </summary>
    internal static class HibcFormat
    {
        const string Characters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";

        /// <summary>Dates are read with two-digit years in 2000-2099.</summary>
        static readonly CultureInfo DateCulture = (CultureInfo) CultureInfo.InvariantCulture.Clone();

        static HibcFormat()
        {
            DateCulture.DateTimeFormat.Calendar.TwoDigitYearMax = 2099;
        }

        public static List<Field> Parse(string payload)
        {
            var data = payload;
            if (data.Length > 2 && data[0] == '*' && data[data.Length - 1] == '*')
                data = data.Substring(1, data.Length - 2);
            if (data.Length < 3 || data[0] != '+')
                throw JavaException.IllegalArgument("HIBC: data must start with '+' and end with a check character");
            var body = data.Substring(0, data.Length - 1);
            char check = data[data.Length - 1], expected = CheckCharacter(body);
            if (check != expected)
                throw JavaException.IllegalArgument("HIBC: check character is '" + check + "', '" + expected + "' expected");
            var fields = new List<Field>();
            body = body.Substring(1);
            if (char.IsLetter(body[0])) {
                var slash = body.IndexOf('/');
                Primary(slash < 0 ? body : body.Substring(0, slash), fields);
                if (slash >= 0)
                    Secondary(body.Substring(slash + 1), fields);
            } else {
                if (body.Length < 2)
                    throw JavaException.IllegalArgument("HIBC: no secondary data");
                Secondary(body.Substring(0, body.Length - 1), fields);
                fields.Add(new Field("LINK", body.Substring(body.Length - 1), body.Substring(body.Length - 1)));
            }
            return fields;
        }

        internal static char CheckCharacter(string data)
        {
            int sum = 0;
            foreach (var c in data) {
                var value = Characters.IndexOf(c);
                if (value < 0)
                    throw JavaException.IllegalArgument("HIBC: character '" + c + "' is not allowed");
                sum += value;
            }
            return Characters[sum % 43];
        }

        static void Primary(string primary, List<Field> fields)
        {
            if (primary.Length < 6 || primary.Length > 23 || !char.IsDigit(primary[primary.Length - 1]))
                throw JavaException.IllegalArgument("HIBC: primary data '" + primary + "' is not LIC (4) + PCN (1-18) + unit of measure (digit)");
            foreach (var c in primary)
                if (!char.IsLetterOrDigit(c))
                    throw JavaException.IllegalArgument("HIBC: character '" + c + "' is not allowed in primary data");
            var pcn = primary.Substring(4, primary.Length - 5);
            fields.Add(new Field("LIC", primary.Substring(0, 4), primary.Substring(0, 4)));
            fields.Add(new Field("PCN", pcn, pcn));
            fields.Add(new Field("UOM", primary.Substring(primary.Length - 1), (long) (primary[primary.Length - 1] - '0')));
        }

        static void Secondary(string secondary, List<Field> fields)
        {
            var parts = secondary.Split('/');
            var main = parts[0];
            string lotName = "LOT";
            if (main.StartsWith("$$")) {
                var rest = main.Substring(2);
                if (rest.StartsWith("+")) {
                    lotName = "SN";
                    rest = rest.Substring(1);
                }
                if (rest.StartsWith("8") || rest.StartsWith("9")) {
                    var digits = rest[0] == '8' ? 2 : 5;
                    var quantity = Take(ref rest, 1 + digits).Substring(1);
                    fields.Add(new Field("QTY", quantity, Number(quantity)));
                }
                var format = rest.Length == 0 ? '7' : rest[0];
                if (format != '0' && format != '1')
                    rest = rest.Substring(Math.Min(1, rest.Length));
                string pattern = format == '0' || format == '1' ? "MMyy" : format == '2' ? "MMddyy" : format == '3' ? "yyMMdd"
                    : format == '4' ? "yyMMddHH" : format == '5' ? "yyJJJ" : format == '6' ? "yyJJJHH" : format == '7' ? null
                    : throw JavaException.IllegalArgument("HIBC: unknown date format flag '" + format + "'");
                if (pattern != null) {
                    var date = Take(ref rest, pattern.Length);
                    fields.Add(new Field("EXP", date, Date(date, pattern)));
                }
                Add(fields, lotName, rest);
            } else if (main.StartsWith("$+")) {
                Add(fields, "SN", main.Substring(2));
            } else if (main.StartsWith("$")) {
                Add(fields, "LOT", main.Substring(1));
            } else if (main.Length >= 5 && char.IsDigit(main[0])) {
                var date = main.Substring(0, 5);
                fields.Add(new Field("EXP", date, Date(date, "yyJJJ")));
                Add(fields, "LOT", main.Substring(5));
            } else {
                throw JavaException.IllegalArgument("HIBC: secondary data '" + secondary + "' has no known format");
            }
            for (int i = 1; i < parts.Length; i++) {
                var part = parts[i];
                if (part.StartsWith("S"))
                    Add(fields, "SN", part.Substring(1));
                else if (part.StartsWith("14D") && part.Length == 11)
                    fields.Add(new Field("EXP", part.Substring(3), Date(part.Substring(3), "yyyyMMdd")));
                else if (part.StartsWith("16D") && part.Length == 11)
                    fields.Add(new Field("MFG", part.Substring(3), Date(part.Substring(3), "yyyyMMdd")));
                else if (part.StartsWith("Q") && part.Length > 1)
                    fields.Add(new Field("QTY", part.Substring(1), Number(part.Substring(1))));
                else
                    throw JavaException.IllegalArgument("HIBC: unknown supplementary data '/" + part + "'");
            }
        }

        static void Add(List<Field> fields, string name, string value)
        {
            if (value.Length > 0)
                fields.Add(new Field(name, value, value));
        }

        static string Take(ref string rest, int length)
        {
            if (rest.Length < length)
                throw JavaException.IllegalArgument("HIBC: secondary data ends early at '" + rest + "'");
            var taken = rest.Substring(0, length);
            rest = rest.Substring(length);
            return taken;
        }

        static long Number(string digits)
        {
            if (!long.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out var number))
                throw JavaException.IllegalArgument("HIBC: quantity '" + digits + "' is not a number");
            return number;
        }

        /// <summary>A date of the secondary data; years are 20YY, MMYY is the end of that month, JJJ a day of the year.</summary>
        static JavaDate Date(string value, string pattern)
        {
            try {
                DateTime date;
                if (pattern.Contains("JJJ")) {
                    var day = int.Parse(value.Substring(2, 3), NumberStyles.None, CultureInfo.InvariantCulture);
                    date = new DateTime(2000 + int.Parse(value.Substring(0, 2), NumberStyles.None, CultureInfo.InvariantCulture), 1, 1);
                    if (day < 1 || day > (DateTime.IsLeapYear(date.Year) ? 366 : 365))
                        throw new FormatException();
                    date = date.AddDays(day - 1);
                    if (value.Length == 7)
                        date = date.AddHours(int.Parse(value.Substring(5, 2), NumberStyles.None, CultureInfo.InvariantCulture));
                } else {
                    date = DateTime.ParseExact(value, pattern, DateCulture);
                    if (pattern == "MMyy")
                        date = date.AddMonths(1).AddDays(-1);
                }
                return new JavaDate(date);
            } catch (Exception e) when (e is FormatException || e is ArgumentOutOfRangeException || e is OverflowException) {
                throw JavaException.IllegalArgument("HIBC: '" + value + "' is not a valid date");
            }
        }
    }
}
