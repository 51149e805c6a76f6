// Stand-in for android.webkit.WebView (Android.Webkit.WebView of Mono.Android): the page view, without
// network or renderer. Loading a URL prints "[webview] load URL" and runs OnPageStarted then OnPageFinished
// on its client (an http(s) page while the device is offline fails with OnReceivedError, a missing file or
// asset with file-not-found); a "javascript:" URL and EvaluateJavascript print "[script] SCRIPT" as run in
// the page. What the page itself does (open a link, call a JavaScript interface, start a download, ...)
// comes from Device's commands.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Util;
using Android.Views;
using Stubs;

namespace Android.Webkit
{
    public class WebView : ViewGroup
    {
        readonly List<string> history = new List<string>();
        readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object>();
        int current = -1;
        int navigation;

        public WebView(Context context) : base(context)
        {
        }

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        internal WebViewClient Client { get; private set; } = new WebViewClient();

        internal WebChromeClient ChromeClient { get; private set; } = new WebChromeClient();

        internal IDownloadListener DownloadListener { get; private set; }

        internal IReadOnlyDictionary<string, Java.Lang.Object> JavascriptInterfaces => interfaces;

        /// <summary>The URL of the page shown (or being loaded).</summary>
        public string Url => current >= 0 ? history[current] : null;

        public void SetWebViewClient(WebViewClient client)
        {
            Client = client ?? new WebViewClient();
        }

        public void SetWebChromeClient(WebChromeClient client)
        {
            ChromeClient = client ?? new WebChromeClient();
        }

        public void SetDownloadListener(IDownloadListener listener)
        {
            DownloadListener = listener;
        }

        /// <summary>The object's [JavascriptInterface] methods become callable by the page under the name.</summary>
        public void AddJavascriptInterface(Java.Lang.Object @object, string name)
        {
            interfaces[name] = @object;
        }

        public void SetInitialScale(int scaleInPercent)
        {
        }

        /// <summary>Clears the page cache; the device keeps none.</summary>
        public void ClearCache(bool includeDiskFiles)
        {
        }

        /// <summary>Whether tools on a computer may inspect the app's web views: prints "[webview] contents debugging on|off".</summary>
        public static void SetWebContentsDebuggingEnabled(bool enabled)
        {
            Device.Event("webview", "contents debugging " + (enabled ? "on" : "off"));
        }

        /// <summary>Runs a "javascript:" URL in the page, or starts loading the URL (the page loads on the UI thread).</summary>
        public void LoadUrl(string url)
        {
            if (url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
            {
                Device.Event("script", url.Substring("javascript:".Length));
                return;
            }
            Device.Event("webview", "load " + url);
            Navigate(url, true);
        }

        /// <summary>Runs the script in the page; the callback gets (on the UI thread) the JSON of what the page returns, "null" by default.</summary>
        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            Device.Event("script", script);
            string result = Device.PageAnswer(script) ?? "null";
            if (resultCallback != null)
                Device.Post(() => resultCallback.OnReceiveValue(new Java.Lang.String(result)));
        }

        internal bool CanGoBack()
        {
            return current > 0;
        }

        /// <summary>Goes to the previous page of the history.</summary>
        public void GoBack()
        {
            if (!CanGoBack())
                return;
            Device.Event("webview", "back to " + history[current - 1]);
            current--;
            Navigate(history[current], false);
        }

        /// <summary>
        /// The load on the UI thread: OnPageStarted, then (posted) OnPageFinished; a load started meanwhile
        /// replaces this one, which then never finishes.
        /// </summary>
        void Navigate(string url, bool addToHistory)
        {
            int number = ++navigation;
            Device.Post(() =>
            {
                if (number != navigation)
                    return;
                if (addToHistory)
                {
                    history.RemoveRange(current + 1, history.Count - current - 1);
                    history.Add(url);
                    current = history.Count - 1;
                }
                Client.OnPageStarted(this, url, null);
                if (number != navigation)
                    return;
                var error = LoadError(url);
                if (error.HasValue)
                    Client.OnReceivedError(this, error.Value.Code, error.Value.Description, url);
                Device.Post(() =>
                {
                    if (number == navigation)
                        Client.OnPageFinished(this, url);
                });
            });
        }

        /// <summary>Why the page cannot load here: no network for a web page, no such file or asset for a local one.</summary>
        static (ClientError Code, string Description)? LoadError(string url)
        {
            var uri = Android.Net.Uri.Parse(url);
            string scheme = uri.Scheme?.ToLowerInvariant();
            if ((scheme == "http" || scheme == "https") && !Device.IsOnline)
                return (ClientError.HostLookup, "net::ERR_INTERNET_DISCONNECTED");
            if (scheme == "file")
            {
                const string assets = "/android_asset/";
                string path = uri.Path ?? "";
                string file = path.StartsWith(assets) ? new Android.Content.Res.AssetManager().PathOf(path.Substring(assets.Length)) : path;
                if (!File.Exists(file))
                    return (ClientError.FileNotFound, "net::ERR_FILE_NOT_FOUND");
            }
            return null;
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            LayoutChildrenFilling(l, t, r, b);
        }

        /// <summary>What a page asking for a new window gets its web view through.</summary>
        public class WebViewTransport : Java.Lang.Object
        {
            public WebView WebView { get; set; }
        }
    }

    public enum ClientError
    {
        Unknown = -1,
        HostLookup = -2,
        FileNotFound = -14,
    }
}
