/*
 * Connects a WebView's browser-side events to the host activity. File-upload requests from pages
 * are passed, as the page's IValueCallback, to a delegate supplied at construction.
 * getPickImageChooserIntent builds a chooser that combines camera capture with content pickers.
 * Popup windows become child WebViews, and console messages are logged. OnShowCustomView and
 * OnHideCustomView share mCustomView, customViewCallback and isZoomOpened: showing hides
 * _mainFrame and fills customViewContainer, and hiding reverses both.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Webkit;
using Android.Widget;
using Android.Views;
using Android.OS;
using Android.Content;
using Android.Provider;
using Java.Interop;
using ZalneNix.droid.Views;
using ObmeRen;

namespace ZalneNix.droid
{
    public class ZalneNixWebChromeClient:WebChromeClient
    {
        /// <summary>
        /// A non-null value means a custom view is active. OnShowCustomView then refuses new views,
        /// and OnHideCustomView tears this one down. It starts as whatever view the constructor
        /// received.
        /// </summary>
        View mCustomView;
        private View _mainFrame;
        FrameLayout customViewContainer;
        private WebView _webview;
        ICustomViewCallback customViewCallback;
        private Helper _helper;
        /// <summary>
        /// Set to true on every show request, including refused ones, and back to false on every
        /// hide.
        /// </summary>
        public bool isZoomOpened;
        private Activity currentActivity;
        /// <summary>
        /// Receives the page's file callback from OnShowFileChooser and from the three-argument
        /// openFileChooser.
        /// </summary>
        Action<IValueCallback> callback;
        private List<int> _requestCodes;

        public IValueCallback filePathCallback;
        /// <summary>
        /// Export publishes this method to Java under the name openFileChooser. This form forwards
        /// the upload callback to the same delegate as OnShowFileChooser.
        /// </summary>
        [Export]
        public void openFileChooser(IValueCallback uploadMsg, Java.Lang.String acceptType, Java.Lang.String capture)
        {
            callback(uploadMsg);
        }
        /// <summary>
        /// This form only logs the request.
        /// </summary>
        [Export]
        public void openFileChooser(IValueCallback uploadMsg)
        {
            Logger.LogInfo(currentActivity, "openFileChooser");
        }
        [Export]
        public void openFileChooser(IValueCallback uploadMsg, string acceptType)
        {
            Logger.LogInfo(currentActivity, "openFileChooser");
        }

        /// <summary>
        /// Builds one explicit intent per activity that handles image capture, each pointed at the
        /// cache output file. It then adds one per activity that handles ACTION_GET_CONTENT for any
        /// MIME type. At least one resolved activity is needed: with none, indexing at Count - 1
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public Intent getPickImageChooserIntent()
        {
            List<Intent> allIntents = new List<Intent>();
            Android.Content.PM.PackageManager packageManager = currentActivity.PackageManager;
            Android.Net.Uri outputFileUri = getCaptureImageOutputUri();
            Intent captureIntent = new Intent(MediaStore.ActionImageCapture);
            IList<Android.Content.PM.ResolveInfo> listCam = packageManager.QueryIntentActivities(captureIntent, 0);

            foreach (Android.Content.PM.ResolveInfo res in listCam)
            {
                Intent intent = new Intent(captureIntent);
                intent.SetComponent(new ComponentName(res.ActivityInfo.PackageName, res.ActivityInfo.Name));
                intent.SetPackage(res.ActivityInfo.PackageName);
                if (outputFileUri != null)
                {
                    intent.PutExtra(MediaStore.ExtraOutput, outputFileUri);
                }
                allIntents.Add(intent);
            }

            Intent galleryIntent = new Intent(Intent.ActionGetContent);
            galleryIntent.SetType("*/*");
            IList<Android.Content.PM.ResolveInfo> listGallery = packageManager.QueryIntentActivities(galleryIntent, 0);

            foreach (Android.Content.PM.ResolveInfo res in listGallery)
            {
                Intent intent = new Intent(galleryIntent);
                intent.SetComponent(new ComponentName(res.ActivityInfo.PackageName, res.ActivityInfo.Name));
                intent.SetPackage(res.ActivityInfo.PackageName);
                allIntents.Add(intent);
            }

            // Defaults to the last intent added, usually the last content picker. The system
            // documents UI replaces it when present. For example, with two camera apps and three
            // pickers, the default is the third picker unless one of them is DocumentsActivity.
            Intent mainIntent = allIntents[allIntents.Count - 1];
            foreach (Intent intent in allIntents)
            {
                if (intent.Component.ClassName.Equals("com.android.documentsui.DocumentsActivity"))
                {
                    mainIntent = intent;
                    break;
                }
            }
            // Removing the main intent keeps it from appearing twice in the chooser, once as its
            // target and once among the extra entries.
            allIntents.Remove(mainIntent);
            Intent chooserIntent = Intent.CreateChooser(mainIntent, "Select source");
            // An Intent[] is stored as IParcelable[] through array covariance, because Intent
            // implements IParcelable.
            IParcelable[] initialIntents = allIntents.ToArray();
            chooserIntent.PutExtra(Intent.ExtraInitialIntents, initialIntents);
            return chooserIntent;
        }

        /// <summary>
        /// Every capture targets the same file.png in the external cache directory. When that
        /// directory is unavailable the method returns null, and the capture intents then carry no
        /// EXTRA_OUTPUT.
        /// </summary>
        private Android.Net.Uri getCaptureImageOutputUri()
        {
            Android.Net.Uri outputFileUri = null;
            Java.IO.File outputFileDir = currentActivity.ExternalCacheDir;
            if (outputFileDir != null)
            {
                outputFileUri = Android.Net.Uri.FromFile(new Java.IO.File(outputFileDir.Path, "file.png"));
            }
            return outputFileUri;
        }

        /// <summary>
        /// Returning true tells WebView that the app now owns the callback. If the delegate throws,
        /// the method returns false and WebView handles the request itself.
        /// </summary>
        public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallbackval, FileChooserParams fileChooserParams)
        {
            try
            {
                Logger.LogInfo(currentActivity, "OnShowFileChooser");
                callback(filePathCallbackval);
                return true;
            }
            catch (Exception e)
            {
                Logger.LogException(currentActivity, e);
                return false;
            }
        }
        public ZalneNixWebChromeClient( Action<IValueCallback> callback, Activity _activity, Helper helper, FrameLayout customViewContainer, View _mainFrame, View customView, WebView webview)
        {
            this._helper = helper;
            this.customViewContainer = customViewContainer;
            this.mCustomView = customView;
            this._webview = webview;
            this._mainFrame = _mainFrame;
            this.callback = callback;
            this.currentActivity = _activity;
        }

        /// <summary>
        /// The child WebView is added under the requesting view. It is then handed back through the
        /// WebViewTransport in resultMsg, and SendToTarget lets WebView load the popup into it. The
        /// method returns true even when a step throws, because the exception is swallowed.
        /// </summary>
        public override bool OnCreateWindow(WebView view, bool isDialog, bool isUserGesture, Message resultMsg)
        {

            try
            {
                ZalneNixBrowserActivity _browserActivity = new ZalneNixBrowserActivity();
                var newWebView = new WebView(currentActivity);
                newWebView.Settings.JavaScriptEnabled = true;
                newWebView.Settings.SupportZoom();
                newWebView.Settings.SetPluginState(WebSettings.PluginState.On);
                newWebView.Settings.SetSupportMultipleWindows(true);
                view.AddView(newWebView);
                // resultMsg.Obj carries the transport object that WebView expects to be filled
                // before the message is sent.
                WebView.WebViewTransport transport = (WebView.WebViewTransport)resultMsg.Obj;
                transport.WebView = newWebView;
                resultMsg.SendToTarget();
                ZalneNixBrowserWebviewClient _client = new ZalneNixBrowserWebviewClient(currentActivity, _helper, _browserActivity);
                newWebView.SetWebViewClient(_client);
            }
            catch(Exception)
            {

            }
            return true;
        }
        //OnConsoleMessage
        public override bool OnConsoleMessage(Android.Webkit.ConsoleMessage consoleMessage)
        {
            try
            {
                // Every message is logged under the tag OnConsoleMessage. Messages containing
                // "GeoLocation" are also sent as analytics events, and the base result is returned
                // either way.
                Android.Util.Log.Info("OnConsoleMessage", consoleMessage.Message());
                if (consoleMessage.Message().Contains("GeoLocation"))
                {
                    GoogleAnalyticsHelper.GetInstance().Track_App_Event(GoogleAnalyticsCategory.GeoLocation, consoleMessage.Message());
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(currentActivity, ex);
            }
            return base.OnConsoleMessage(consoleMessage);
        }

        public override void OnShowCustomView(View view, ICustomViewCallback callback)
        {
            try
            {
                // A request arriving while a view is shown is dismissed at once through its own
                // callback. The existing view stays in place.
                if (mCustomView != null)
                {
                    callback.OnCustomViewHidden();
                    isZoomOpened = true;
                    return;
                }
                isZoomOpened = true;
                mCustomView = view;
                // The main frame is hidden and the container shown, so the custom view fills the
                // screen. The callback is stored for OnHideCustomView to notify later.
                this._mainFrame.Visibility = ViewStates.Gone;
                this.customViewContainer.Visibility = ViewStates.Visible;
                this.customViewContainer.AddView(view);
                this.customViewCallback = callback;
            }
            catch (Exception ex)
            {
                Logger.LogException(currentActivity, ex);
            }
        }

        public override void OnHideCustomView()
        {
            try
            {
                this.isZoomOpened = false;
                base.OnHideCustomView();

                // Without an active custom view, only the flag is reset. Otherwise the visibility
                // changes are reversed, the view is removed and cleared, and the stored callback
                // is notified last.
                if (mCustomView != null)
                {
                    this._mainFrame.Visibility = ViewStates.Visible;
                    this.customViewContainer.Visibility = ViewStates.Gone;
                    mCustomView.Visibility = ViewStates.Gone;
                    this.customViewContainer.RemoveView(mCustomView);
                    this.mCustomView = null;
                    customViewCallback.OnCustomViewHidden();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(currentActivity, ex);
            }
        }

    }
}
