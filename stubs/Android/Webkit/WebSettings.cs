// Stand-in for android.webkit.WebSettings (Android.Webkit.WebSettings of Mono.Android): a web view's
// settings, kept as set. The user agent starts as the device's WebView one.
using Android.OS;

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings()
        {
            // The Chrome version here is fixed, whereas on a device it follows the installed
            // WebView.
            UserAgentString = "Mozilla/5.0 (Linux; Android " + Build.VERSION.Release + "; " + Build.Model + " Build/" + Build.Id
                + "; wv) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Chrome/120.0.6099.230 Mobile Safari/537.36";
        }

        public string UserAgentString { get; set; }
        public bool JavaScriptEnabled { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool AllowFileAccess { get; set; } = true;
        public bool BuiltInZoomControls { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool SavePassword { get; set; }
        public bool SaveFormData { get; set; }

        bool supportsZoom = true;

        /// <summary>
        /// The multiple-windows choice is dropped here, while Android keeps it for its getter.
        /// </summary>
        public void SetSupportMultipleWindows(bool support) { }
        public void SetSupportZoom(bool support) => supportsZoom = support;
        public bool SupportZoom() => supportsZoom;
        public void SetPluginState(PluginState state) { }
        public void SetRenderPriority(RenderPriority priority) { }
        public void SetLayoutAlgorithm(LayoutAlgorithm l) { }
        public void SetEnableSmoothTransition(bool enable) { }
        public void SetAppCachePath(string appCachePath) { }
        public void SetAppCacheEnabled(bool flag) { }

        public enum PluginState
        {
            On = 0,
            OnDemand = 1,
            Off = 2,
        }

        public enum RenderPriority
        {
            Normal = 0,
            High = 1,
            Low = 2,
        }

        public enum LayoutAlgorithm
        {
            Normal = 0,
            SingleColumn = 1,
            NarrowColumns = 2,
        }
    }
}
