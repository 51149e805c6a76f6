// Stand-in for android.webkit.CookieManager (Android.Webkit.CookieManager of Mono.Android): the web views'
// cookies by host. Cookies with an expiry are kept on disk (data/PACKAGE/app_webview/Cookies in the device's
// data folder) like a phone keeps them; session cookies last until the process ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Stubs;

namespace Android.Webkit
{
    public class CookieManager : Java.Lang.Object
    {
        static CookieManager instance;

        readonly List<Cookie> cookies = new List<Cookie>();
        bool acceptCookie = true;

        CookieManager()
        {
            if (File.Exists(StorePath))
                foreach (string line in File.ReadAllLines(StorePath))
                {
                    var cookie = Cookie.FromLine(line);
                    if (cookie != null && cookie.Expires > DateTime.UtcNow)
                        cookies.Add(cookie);
                }
        }

        public static CookieManager Instance
        {
            get
            {
                lock (typeof(CookieManager))
                    return instance ?? (instance = new CookieManager());
            }
        }

        static string StorePath => Path.Combine(Device.AppDataFolder("app_webview"), "Cookies");

        public void SetAcceptCookie(bool accept)
        {
            acceptCookie = accept;
        }

        /// <summary>
        /// Both arguments are ignored, so no per-view third-party setting is kept, unlike Android,
        /// which records it for the given web view.
        /// </summary>
        public void SetAcceptThirdPartyCookies(WebView webview, bool accept)
        {
        }

        /// <summary>Sets a cookie for the URL from a Set-Cookie value: NAME=VALUE[; Domain=..][; Path=..][; Expires=..|Max-Age=..].</summary>
        public void SetCookie(string url, string value)
        {
            var uri = Android.Net.Uri.Parse(url);
            if (!acceptCookie || uri.Host == null || value == null)
                return;
            var cookie = Cookie.Parse(uri.Host.ToLowerInvariant(), DefaultPath(uri.Path), value);
            if (cookie == null)
                return;
            lock (cookies)
            {
                cookies.RemoveAll(c => c.Domain == cookie.Domain && c.Path == cookie.Path && c.Name == cookie.Name);
                if (cookie.Expires == null || cookie.Expires > DateTime.UtcNow)
                    cookies.Add(cookie);
                // The cookie file is rewritten at once on every call, whereas Android writes
                // cookies to storage later or on Flush.
                File.WriteAllLines(StorePath, cookies.Where(c => c.Expires != null).Select(c => c.ToLine()));
            }
        }

        /// <summary>The cookies the URL gets, "a=1; b=2", or null when none.</summary>
        public string GetCookie(string url)
        {
            var uri = Android.Net.Uri.Parse(url);
            if (uri.Host == null)
                return null;
            string host = uri.Host.ToLowerInvariant();
            string path = string.IsNullOrEmpty(uri.Path) ? "/" : uri.Path;
            lock (cookies)
            {
                // Parse drops Secure and HttpOnly and the scheme is never checked, so Secure
                // cookies also go to http URLs here, unlike Android; cookies also come in stored
                // order, not longest path first.
                var sent = cookies.Where(c => (c.Expires == null || c.Expires > DateTime.UtcNow)
                    && (c.HostOnly ? host == c.Domain : host == c.Domain || host.EndsWith("." + c.Domain))
                    && (path == c.Path || path.StartsWith(c.Path.EndsWith("/") ? c.Path : c.Path + "/")))
                    .Select(c => c.Name + "=" + c.Value).ToList();
                return sent.Count == 0 ? null : string.Join("; ", sent);
            }
        }

        /// <summary>A cookie's path when it names none: the folder of the URL's path.</summary>
        static string DefaultPath(string path)
        {
            int last = path?.LastIndexOf('/') ?? -1;
            return last <= 0 ? "/" : path.Substring(0, last);
        }

        sealed class Cookie
        {
            internal string Name, Value, Domain, Path = "/";
            internal bool HostOnly = true;
            internal DateTime? Expires;

            internal static Cookie Parse(string host, string defaultPath, string header)
            {
                var parts = header.Split(';');
                int eq = parts[0].IndexOf('=');
                if (eq <= 0)
                    return null;
                var cookie = new Cookie { Name = parts[0].Substring(0, eq).Trim(), Value = parts[0].Substring(eq + 1).Trim(), Domain = host, Path = defaultPath };
                foreach (string part in parts.Skip(1))
                {
                    int i = part.IndexOf('=');
                    string key = (i < 0 ? part : part.Substring(0, i)).Trim().ToLowerInvariant();
                    string value = i < 0 ? "" : part.Substring(i + 1).Trim();
                    if (key == "domain" && value.Length > 0)
                    {
                        string domain = value.TrimStart('.').ToLowerInvariant();
                        if (host != domain && !host.EndsWith("." + domain))
                            return null;
                        cookie.Domain = domain;
                        cookie.HostOnly = false;
                    }
                    else if (key == "path" && value.StartsWith("/"))
                        cookie.Path = value;
                    else if (key == "max-age" && long.TryParse(value, out long seconds))
                        cookie.Expires = DateTime.UtcNow.AddSeconds(seconds);
                    else if (key == "expires" && cookie.Expires == null && DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var expires))
                        cookie.Expires = expires;
                }
                return cookie;
            }

            internal string ToLine()
            {
                return string.Join("\t", Domain, HostOnly ? "host" : "domain", Path, Expires.Value.Ticks.ToString(CultureInfo.InvariantCulture), Name, Value);
            }

            internal static Cookie FromLine(string line)
            {
                var f = line.Split('\t');
                if (f.Length != 6 || !long.TryParse(f[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out long ticks))
                    return null;
                return new Cookie { Domain = f[0], HostOnly = f[1] == "host", Path = f[2], Expires = new DateTime(ticks, DateTimeKind.Utc), Name = f[4], Value = f[5] };
            }
        }
    }
}
