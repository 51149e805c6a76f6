/*
 * Handles a WebView download request by passing its URL through
 * ZalneNixJavascriptBridge.getBase64StringFromBlobUrl and loading the result back into the same
 * WebView, with the activity's loader shown around the call.
 */
using System;
using Android.Content;
using Android.Webkit;
using Android.Widget;
using ObmeRen;

namespace ZalneNix.droid
{
    public class CustomDownloadListener : Java.Lang.Object, IDownloadListener
    {
        Context context;
        global::Android.Webkit.WebView _webview;
        IWebviewclientToActivity _IwebviewclientToActivity;

        public CustomDownloadListener(global::Android.Webkit.WebView webview,IWebviewclientToActivity intwebactivity)
        {
            _IwebviewclientToActivity = intwebactivity;
            _webview = webview;
        }

        /// <summary>
        /// Only url is used. Any exception is swallowed, and if LoadUrl throws, hideLoader is
        /// skipped, so the loader stays shown.
        /// </summary>
        public void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype, long contentLength)
        {
            // Errors from showLoading are ignored here so the URL still loads.
            void showLoader(String loadingMsg){
                try
                {
                    _IwebviewclientToActivity.showLoading();
                }
                catch (Exception)
                {
                }
            }
            void hideLoader()
            {
                _IwebviewclientToActivity.hideLoading();
            }
            try
            {
                showLoader("Loading..");
                _webview.LoadUrl(ZalneNixJavascriptBridge.getBase64StringFromBlobUrl(url));
                hideLoader();
            }
            catch (Exception)
            {
            }
        }
    }
}
