// Stand-in for java.text.SimpleDateFormat (Java.Text.SimpleDateFormat of Mono.Android): formats a date in
// the default time zone by a Java date pattern (the pattern letters the app uses, quoted text, literals).
using System;
using System.Globalization;
using System.Text;

namespace Java.Text
{
    /// <summary>
    /// The constructor only checks the letters and that quotes are closed; Format then walks the
    /// pattern, copying quoted runs and other non-letters and turning each run of one letter into
    /// that field of the local time, padded to the run's length.
    /// </summary>
    public class SimpleDateFormat : Java.Lang.Object
    {
        const string Letters = "yMdHhmsSa";
        readonly string pattern;

        public SimpleDateFormat(string pattern)
        {
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = pattern[i];
                if (c == '\'')
                {
                    // Quoted text is skipped; '' is a quote.
                    i = pattern.IndexOf('\'', i + 1);
                    if (i < 0)
                        throw new ArgumentException("Unterminated quote");
                }
                else if (char.IsAsciiLetter(c) && Letters.IndexOf(c) < 0)
                {
                    // Java also accepts letters such as E, z or k, but here any letter outside
                    // Letters throws.
                    throw new ArgumentException("Illegal pattern character '" + c + "'");
                }
            }
            this.pattern = pattern;
        }

        public string Format(Java.Util.Date date)
        {
            DateTime t = DateTimeOffset.FromUnixTimeMilliseconds(date.Milliseconds).LocalDateTime;
            var text = new StringBuilder();
            int i = 0;
            while (i < pattern.Length)
            {
                char c = pattern[i];
                if (c == '\'')
                {
                    int end = pattern.IndexOf('\'', i + 1);
                    text.Append(end == i + 1 ? "'" : pattern.Substring(i + 1, end - i - 1));
                    i = end + 1;
                    continue;
                }
                if (!char.IsAsciiLetter(c))
                {
                    text.Append(c);
                    i++;
                    continue;
                }
                int count = 1;
                while (i + count < pattern.Length && pattern[i + count] == c)
                    count++;
                i += count;
                switch (c)
                {
                    case 'y':
                        // "yy" is the year in two digits; otherwise the full year, padded to the count.
                        text.Append(count == 2 ? (t.Year % 100).ToString("00") : Number(t.Year, count));
                        break;
                    case 'M':
                        if (count >= 4)
                            text.Append(CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(t.Month));
                        else if (count == 3)
                            text.Append(CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(t.Month));
                        else
                            text.Append(Number(t.Month, count));
                        break;
                    case 'd': text.Append(Number(t.Day, count)); break;
                    case 'H': text.Append(Number(t.Hour, count)); break;
                    case 'h': text.Append(Number(t.Hour % 12 == 0 ? 12 : t.Hour % 12, count)); break;
                    case 'm': text.Append(Number(t.Minute, count)); break;
                    case 's': text.Append(Number(t.Second, count)); break;
                    case 'S': text.Append(Number(t.Millisecond, count)); break;
                    case 'a': text.Append(t.Hour < 12 ? "AM" : "PM"); break;
                }
            }
            return text.ToString();
        }

        static string Number(int value, int digits)
        {
            return value.ToString(CultureInfo.InvariantCulture).PadLeft(digits, '0');
        }
    }
}
