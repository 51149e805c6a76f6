// Stand-in for android.net.Uri (Android.Net.Uri of Mono.Android): a URI as Android parses it (leniently:
// any text is a URI; hierarchical ones have an authority, host and path, opaque ones like mailto: do not).
using System;

namespace Android.Net
{
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
            int colon = text.IndexOf(':');
            int end = IndexOfAny(text, "/?#", 0);
            if (colon > 0 && (end < 0 || colon < end))
                Scheme = text.Substring(0, colon);
            string rest = Scheme == null ? text : text.Substring(colon + 1);
            int fragment = rest.IndexOf('#');
            if (fragment >= 0)
                rest = rest.Substring(0, fragment);
            if (Scheme != null && !rest.StartsWith("/"))
                return;
            if (rest.StartsWith("//"))
            {
                int authorityEnd = IndexOfAny(rest, "/?", 2);
                string authority = authorityEnd < 0 ? rest.Substring(2) : rest.Substring(2, authorityEnd - 2);
                rest = authorityEnd < 0 ? "" : rest.Substring(authorityEnd);
                string host = authority.Substring(authority.LastIndexOf('@') + 1);
                int port = host.LastIndexOf(':');
                if (port >= 0 && !host.EndsWith("]"))
                    host = host.Substring(0, port);
                Host = host.Length == 0 ? null : host;
            }
            int query = rest.IndexOf('?');
            Path = Decode(query < 0 ? rest : rest.Substring(0, query));
        }

        /// <summary>
        /// Internal here; Android's Uri exposes the scheme publicly, as it does the query, fragment
        /// and port, which this stub reads past but does not keep.
        /// </summary>
        internal string Scheme { get; }
        public string Host { get; }
        public string Path { get; }

        public static Uri Parse(string uriString)
        {
            if (uriString == null)
                throw new ArgumentNullException(nameof(uriString), "uriString");
            return new Uri(uriString);
        }

        /// <summary>The file: URI of the file.</summary>
        public static Uri FromFile(Java.IO.File file)
        {
            return new Uri("file://" + Encode(file.AbsolutePath, "/"));
        }

        /// <summary>An opaque URI: scheme, scheme-specific part (encoded), fragment.</summary>
        public static Uri FromParts(string scheme, string ssp, string fragment)
        {
            return new Uri(scheme + ":" + Encode(ssp, "") + (fragment == null ? "" : "#" + Encode(fragment, "")));
        }

        public override string ToString()
        {
            return text;
        }

        static int IndexOfAny(string s, string chars, int start)
        {
            return start > s.Length ? -1 : s.IndexOfAny(chars.ToCharArray(), start);
        }

        static string Encode(string s, string allow)
        {
            var encoded = new System.Text.StringBuilder();
            foreach (char c in s)
            {
                if (char.IsLetterOrDigit(c) && c < 128 || "_-!.~'()*".IndexOf(c) >= 0 || allow.IndexOf(c) >= 0)
                    encoded.Append(c);
                else
                    encoded.Append(System.Uri.EscapeDataString(c.ToString()));
            }
            return encoded.ToString();
        }

        static string Decode(string s)
        {
            return System.Uri.UnescapeDataString(s);
        }
    }
}
