// Stand-in for android.webkit.WebViewClient and SslErrorHandler (Android.Webkit of Mono.Android): what a
// web view tells its app about loading pages; by default a link loads in the web view itself.
using Android.Graphics;
using Android.Net.Http;

namespace Android.Webkit
{
    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
        }

        public virtual void OnPageFinished(WebView view, string url)
        {
        }

        public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl)
        {
        }

        /// <summary>False lets the web view load the URL.</summary>
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return false;
        }

        /// <summary>By default a page with a certificate error is not loaded.</summary>
        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
        {
            handler.Cancel();
        }
    }

    /// <summary>Goes on with, or cancels, the load of a page with a certificate error.</summary>
    public class SslErrorHandler : Java.Lang.Object
    {
        internal SslErrorHandler()
        {
        }

        public void Cancel()
        {
        }
    }
}
