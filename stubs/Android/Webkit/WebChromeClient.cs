// Stand-in for android.webkit.WebChromeClient and its nested types, IValueCallback, IDownloadListener,
// ConsoleMessage and JavascriptInterfaceAttribute (Android.Webkit of Mono.Android): what a page asks of the
// app's UI (console messages, file chooser, full-screen video, new windows).
using System;
using Android.OS;
using Android.Views;

namespace Android.Webkit
{
    public class WebChromeClient : Java.Lang.Object
    {
        public virtual bool OnConsoleMessage(ConsoleMessage consoleMessage)
        {
            return false;
        }

        /// <summary>False: the app does not show a chooser, and the page gets no file.</summary>
        public virtual bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
        {
            return false;
        }

        public virtual void OnShowCustomView(View view, ICustomViewCallback callback)
        {
        }

        public virtual void OnHideCustomView()
        {
        }

        /// <summary>False: no new window is made.</summary>
        public virtual bool OnCreateWindow(WebView view, bool isDialog, bool isUserGesture, Message resultMsg)
        {
            return false;
        }

        public interface ICustomViewCallback
        {
            void OnCustomViewHidden();
        }

        /// <summary>What the page's file input asks for.</summary>
        public class FileChooserParams : Java.Lang.Object
        {
            internal FileChooserParams()
            {
            }
        }
    }

    public interface IValueCallback
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public interface IDownloadListener
    {
        void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype, long contentLength);
    }

    public class ConsoleMessage : Java.Lang.Object
    {
        readonly string message;

        internal ConsoleMessage(string message)
        {
            this.message = message;
        }

        public string Message()
        {
            return message;
        }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }
}
