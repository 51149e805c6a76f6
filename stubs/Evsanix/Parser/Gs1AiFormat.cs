// Part of the stand-in Java side of the barcode SDK's parser (com.evsanix.parser): GS1 element strings, i.e.
// application identifiers (AIs) followed by their data. AIs of predefined length (00, 01, 02, 11-20, 31-36,
// 41...) need no separator; any other AI's data ends at GS (0x1D, FNC1) or at the end of the payload. The
// bracketed human-readable form "(01)...(10)..." is read as well. Check digits (SSCC, GTIN, GLN...) are verified;
// dates (YYMMDD, day 00 = end of month) become Dates, measures and amounts BigDecimals with the decimal point
// given by the AI's last digit, counts Longs, everything else Strings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Stubs.Evsanix.Parser
{
    internal static class Gs1AiFormat
    {
        const char GS = '\u001d';
        const string Punctuation = "!\"%&'()*+,-./:;<=>?_";

        enum Kind { Text, CheckDigit, Number, Date, DateTime, Decimal, CurrencyDecimal }

        sealed class Ai
        {
            public string Code;
            public int Min, Max;
            public bool Numeric;
            public Kind Kind;
        }

        // code, min..max length, N (digits) or X (GS1 character set 82), kind
        static readonly string[] table = {
            "00 18 N check", "01 14 N check", "02 14 N check", "03 14 N check",
            "10 1-20 X", "11 6 N date", "12 6 N date", "13 6 N date", "15 6 N date", "16 6 N date", "17 6 N date",
            "20 2 N number", "21 1-20 X", "22 1-20 X", "235 1-28 X", "240 1-30 X", "241 1-30 X", "242 1-6 N number",
            "243 1-20 X", "250 1-30 X", "251 1-30 X", "253 13-30 X", "254 1-20 X", "255 13-25 N",
            "30 1-8 N number", "37 1-8 N number",
            "400 1-30 X", "401 1-30 X", "402 17 N check", "403 1-30 X",
            "410 13 N check", "411 13 N check", "412 13 N check", "413 13 N check", "414 13 N check",
            "415 13 N check", "416 13 N check", "417 13 N check",
            "420 1-20 X", "421 4-12 X", "422 3 N", "423 3-15 N", "424 3 N", "425 3-15 N", "426 3 N", "427 1-3 X",
            "7001 13 N", "7002 1-30 X", "7003 10 N datetime", "7004 1-4 N number", "7006 6 N date", "7007 6-12 N",
            "8001 14 N", "8002 1-20 X", "8003 14-30 X", "8004 1-30 X", "8005 6 N", "8006 18 N", "8007 1-34 X",
            "8008 8-12 N", "8018 18 N check", "8020 1-25 X", "8200 1-70 X",
            "90 1-30 X", "91 1-90 X", "92 1-90 X", "93 1-90 X", "94 1-90 X", "95 1-90 X", "96 1-90 X", "97 1-90 X",
            "98 1-90 X", "99 1-90 X",
        };

        static readonly Dictionary<string, Ai> ais = Build();

        /// <summary>AIs whose data has a predefined length, by their first two digits: no GS follows them.</summary>
        static readonly string[] predefined = { "00", "01", "02", "03", "04", "11", "12", "13", "14", "15", "16", "17",
            "18", "19", "20", "31", "32", "33", "34", "35", "36", "41" };

        static Dictionary<string, Ai> Build()
        {
            var result = new Dictionary<string, Ai>();
            foreach (var row in table) {
                var parts = row.Split(' ');
                var range = parts[1].Split('-');
                result[parts[0]] = new Ai {
                    Code = parts[0], Min = int.Parse(range[0]), Max = int.Parse(range[range.Length - 1]), Numeric = parts[2] == "N",
                    Kind = parts.Length < 4 ? Kind.Text : parts[3] == "check" ? Kind.CheckDigit : parts[3] == "number" ? Kind.Number
                        : parts[3] == "date" ? Kind.Date : Kind.DateTime,
                };
            }
            // Trade and logistic measures 310n-369n (6 digits, n decimals); amounts and prices 390n-393n.
            for (int measure = 310; measure <= 369; measure++)
                for (int n = 0; n <= 9; n++)
                    result[measure + n.ToString()] = new Ai { Code = measure + n.ToString(), Min = 6, Max = 6, Numeric = true, Kind = Kind.Decimal };
            for (int n = 0; n <= 9; n++) {
                result["390" + n] = new Ai { Code = "390" + n, Min = 1, Max = 15, Numeric = true, Kind = Kind.Decimal };
                result["391" + n] = new Ai { Code = "391" + n, Min = 4, Max = 18, Numeric = true, Kind = Kind.CurrencyDecimal };
                result["392" + n] = new Ai { Code = "392" + n, Min = 1, Max = 15, Numeric = true, Kind = Kind.Decimal };
                result["393" + n] = new Ai { Code = "393" + n, Min = 4, Max = 18, Numeric = true, Kind = Kind.CurrencyDecimal };
            }
            return result;
        }

        public static List<Field> Parse(string payload)
        {
            var data = payload;
            // An AIM symbology identifier (]C1 GS1-128, ]d2 GS1 DataMatrix, ]Q3 GS1 QR, ]e0 GS1 DataBar) and a
            // leading FNC1 only say that GS1 data follows.
            if (data.Length >= 3 && data[0] == ']' && char.IsLetter(data[1]) && char.IsDigit(data[2]))
                data = data.Substring(3);
            data = data.TrimStart(GS);
            if (data.Length == 0)
                throw JavaException.IllegalArgument("GS1: no element string");
            var fields = new List<Field>();
            if (data[0] == '(')
                ParseBracketed(data, fields);
            else
                ParseElementString(data, fields);
            return fields;
        }

        static void ParseElementString(string data, List<Field> fields)
        {
            int position = 0;
            while (position < data.Length) {
                if (data[position] == GS) {
                    position++;
                    continue;
                }
                var ai = Match(data, position);
                position += ai.Code.Length;
                string value;
                if (predefined.Contains(ai.Code.Substring(0, 2))) {
                    value = data.Substring(position, Math.Min(ai.Max, data.Length - position));
                } else {
                    var end = data.IndexOf(GS, position);
                    value = data.Substring(position, (end < 0 ? data.Length : end) - position);
                }
                position += value.Length;
                fields.Add(Element(ai, value));
            }
        }

        static void ParseBracketed(string data, List<Field> fields)
        {
            int position = 0;
            while (position < data.Length) {
                var close = data[position] == '(' ? data.IndexOf(')', position) : -1;
                if (close < 0)
                    throw JavaException.IllegalArgument("GS1: '(' expected at position " + position);
                var code = data.Substring(position + 1, close - position - 1);
                if (!ais.TryGetValue(code, out var ai))
                    throw JavaException.IllegalArgument("GS1: unknown application identifier (" + code + ")");
                var next = data.IndexOf('(', close + 1);
                var value = data.Substring(close + 1, (next < 0 ? data.Length : next) - close - 1);
                position = next < 0 ? data.Length : next;
                fields.Add(Element(ai, value));
            }
        }

        static Ai Match(string data, int position)
        {
            for (int length = 2; length <= 4 && position + length <= data.Length; length++)
                if (ais.TryGetValue(data.Substring(position, length), out var ai))
                    return ai;
            var shown = data.Substring(position, Math.Min(4, data.Length - position));
            throw JavaException.IllegalArgument("GS1: unknown application identifier at position " + position + " ('" + shown + "...')");
        }

        static Field Element(Ai ai, string value)
        {
            var label = "GS1 (" + ai.Code + "): ";
            if (value.Length < ai.Min || value.Length > ai.Max)
                throw JavaException.IllegalArgument(label + "data '" + value + "' has " + value.Length + " characters, "
                    + (ai.Min == ai.Max ? ai.Min.ToString() : ai.Min + " to " + ai.Max) + " expected");
            foreach (var c in value)
                if (ai.Numeric ? !(c >= '0' && c <= '9') : !(c < 128 && char.IsLetterOrDigit(c) || Punctuation.IndexOf(c) >= 0))
                    throw JavaException.IllegalArgument(label + "character '" + c + "' is not allowed in '" + value + "'");
            return new Field(ai.Code, value, ParseValue(ai, value, label));
        }

        static object ParseValue(Ai ai, string value, string label)
        {
            switch (ai.Kind) {
            case Kind.CheckDigit:
                var expected = CheckDigit(value.Substring(0, value.Length - 1));
                if (value[value.Length - 1] != expected)
                    throw JavaException.IllegalArgument(label + "check digit of " + value + " is " + value[value.Length - 1] + ", " + expected + " expected");
                return value;
            case Kind.Number:
                return long.Parse(value, CultureInfo.InvariantCulture);
            case Kind.Date:
                return Date(value, 0, 0, label);
            case Kind.DateTime:
                return Date(value, int.Parse(value.Substring(6, 2)), int.Parse(value.Substring(8, 2)), label);
            case Kind.Decimal:
                return Decimal(value, ai.Code[3] - '0');
            case Kind.CurrencyDecimal:
                return Decimal(value.Substring(3), ai.Code[3] - '0');
            default:
                return value;
            }
        }

        /// <summary>The GS1 mod-10 check digit: weights 3 and 1 alternating from the rightmost digit.</summary>
        internal static char CheckDigit(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
                sum += (digits[digits.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
            return (char) ('0' + (10 - sum % 10) % 10);
        }

        /// <summary>YYMMDD (and HHMM): the century that puts the year within 49 years back and 50 ahead of this year.</summary>
        static JavaDate Date(string value, int hour, int minute, string label)
        {
            int yy = int.Parse(value.Substring(0, 2)), month = int.Parse(value.Substring(2, 2)), day = int.Parse(value.Substring(4, 2));
            int now = DateTime.Now.Year, difference = yy - now % 100;
            int year = now - now % 100 + yy + (difference >= 51 ? -100 : difference <= -50 ? 100 : 0);
            if (month < 1 || month > 12 || day > DateTime.DaysInMonth(year, month) || hour > 23 || minute > 59)
                throw JavaException.IllegalArgument(label + "'" + value + "' is not a valid date");
            return new JavaDate(new DateTime(year, month, day == 0 ? DateTime.DaysInMonth(year, month) : day).AddHours(hour).AddMinutes(minute));
        }

        static decimal Decimal(string digits, int decimals)
        {
            var padded = digits.PadLeft(decimals + 1, '0');
            var text = decimals == 0 ? padded : padded.Substring(0, padded.Length - decimals) + "." + padded.Substring(padded.Length - decimals);
            return decimal.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
