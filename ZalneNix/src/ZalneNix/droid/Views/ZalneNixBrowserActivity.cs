/*
 * Hosts a WebView that opens the URL passed in the launching intent's "url" extra, and lets the
 * home bar close the screen. OnCreate builds a custom action bar and then calls InitBrowser.
 * InitBrowser wires up the views, the chrome client, a JavaScript bridge and
 * ZalneNixBrowserWebviewClient, restores the saved login cookie and loads the page. speedUpWebView
 * and enableThirdCookies then tune the same WebView. The web view client reports page progress
 * back through IWebviewclientToActivity, and this activity answers by showing or hiding the
 * progress layout. Finger releases on the WebView are stored in ScannerOptionPopup's static
 * coordinates.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Java.Lang;
using ZalneNix;
using ZalneNix.Shared;
using ObmeRen;
using System;
using System.IO;
using System.Net.Http;
using IOException = Java.IO.IOException;

namespace ZalneNix.droid.Views
{
    /// <summary>
    /// Rotation and screen size changes are handled in place, so the activity is not recreated and
    /// the loaded page and WebView state survive.
    /// </summary>
    [Activity(Label = "ZalneNixBrowserActivity", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class ZalneNixBrowserActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback, IWebviewclientToActivity, View.IOnTouchListener
    {
        private WebView _browserView;
        private LinearLayout _progressDialog;
        private Helper _helper;
        private ImageView homeImage;
        private LinearLayout home_ll;
        /// <summary>
        /// Created in InitBrowser; its upload lambda hands callbacks back to this activity.
        /// </summary>
        private ZalneNixWebChromeClient lennoxwebchromeclient;
        /// <summary>
        /// Holds the last value callback passed to the chrome client's upload lambda.
        /// </summary>
        private IValueCallback mUploadMessage;
        private FrameLayout customViewContainer;
        private FrameLayout _mainFrame;
        private View mCustomView;
        ZalneNixBrowserWebviewClient _browserViewClient;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The action bar's title and home icon are hidden and replaced with the
            // ClickableSytanixLogoLayout custom view.
            ActionBar.SetDisplayShowHomeEnabled(false);
            ActionBar.SetDisplayShowTitleEnabled(false);
            ActionBar.SetCustomView(Resource.Layout.ClickableSytanixLogoLayout);
            ActionBar.SetDisplayShowCustomEnabled(true);

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ZalneNixBrowserLayout);
            // InitBrowser must run first, because speedUpWebView and enableThirdCookies both work
            // on the WebView that InitBrowser looks up.
            InitBrowser();
            speedUpWebView();
            enableThirdCookies();
            home_ll = FindViewById<LinearLayout>(Resource.Id.home_ll);
            // Tapping the home bar closes this activity instead of navigating inside the page.
            home_ll.Click += HomeImage_Click;
        }

        /// <summary>
        /// Finishes the activity with a fade transition; any exception is logged and does not
        /// escape the click handler.
        /// </summary>
        private void HomeImage_Click(object sender, EventArgs e)
        {
            try
            {
                Finish();
                OverridePendingTransition(Resource.Animation.abc_fade_out, Resource.Animation.abc_fade_in);
            }
            catch (System.Exception exce)
            {
                Logger.LogException(this, exce);
            }
        }


        /// <summary>
        /// When the newMainFrame layout is absent, every step is skipped and _browserView, _helper
        /// and _progressDialog stay null; exceptions are logged and the activity stays open.
        /// </summary>
        private void InitBrowser()
        {
            try
            {
                _mainFrame = (FrameLayout)FindViewById(Resource.Id.newMainFrame);

                if (_mainFrame != null)
                {
                    _helper = new Helper(this);
                    _browserView = (WebView)FindViewById(Resource.Id.activity_browser_webview);
                    customViewContainer = (FrameLayout)FindViewById(Resource.Id.customViewContainer);
                    _progressDialog = (LinearLayout)FindViewById(Resource.Id.progress_ll);
                    
                    // A scale of 0 leaves the initial zoom to the WebView's default behaviour.
                    _browserView.SetInitialScale(0);
                    Title = "App Home";

                    // The lambda runs when the chrome client passes an upload callback: it keeps
                    // that callback and constructs a RuntimePermissionUtil with this activity.
                    lennoxwebchromeclient = new ZalneNixWebChromeClient((uploadMsg) =>
                     {
                         this.mUploadMessage = uploadMsg;
                         new RuntimePermissionUtil(this);
                     }, this, this._helper, customViewContainer, _mainFrame, mCustomView, _browserView);

                    string phoneType = _helper.isPhoneorTablet();
                    // Appends to the existing agent string instead of replacing it, for example
                    // "<default agent>;<AndroidUserAgent>_<phoneType>", so every request carries
                    // the app marker and Helper's phone-or-tablet value.
                    _browserView.Settings.UserAgentString = _browserView.Settings.UserAgentString + ";" + ZalneNixConstants.AndroidUserAgent + "_" + phoneType;

                    _browserView.Settings.JavaScriptEnabled = true;
                    _browserView.Settings.SetSupportMultipleWindows(true);
                    _browserView.Settings.AllowFileAccess = true;
                    _browserView.Settings.SetPluginState(WebSettings.PluginState.On);
                    _browserView.Settings.BuiltInZoomControls = false;
                    _browserView.Settings.JavaScriptCanOpenWindowsAutomatically = true;

                    _browserView.SetWebChromeClient(lennoxwebchromeclient);
                    _browserView.AddJavascriptInterface(new ZalneNixJavascriptBridge(this, _browserView, _helper, this), "ZalneNixJavascriptBridge");
                    _browserViewClient = new ZalneNixBrowserWebviewClient(this, this._helper, this);
                    _browserView.SetWebViewClient(_browserViewClient);

                    _browserView.SetOnTouchListener(this);

                    // This software layer is replaced by speedUpWebView on KitKat and newer,
                    // because OnCreate calls speedUpWebView after InitBrowser.
                    _browserView.SetLayerType(LayerType.Software, null);

                    EnableDebug();
                    EnableStorage();
                    EnableViewPort();
                    EnableCache();

                    // cookie needs to be restored
                    string cookieString = _helper.getLoginCookie(_helper.ZalneNixHomeUrl);
                    // The saved login cookie for the home URL goes into the cookie manager before
                    // LoadUrl, so the first request already carries it; a null cookie leaves the
                    // cookie manager unchanged.
                    if (cookieString != null)
                    {
                        CookieManager.Instance.SetCookie(_helper.ZalneNixHomeUrl, cookieString);
                    }

                    string myLearningURL = Intent.GetStringExtra("url");
                    
                    _browserView.LoadUrl(myLearningURL);
                }

            }
            catch (System.Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            
        }

        

        /// <summary>
        /// Back presses are consumed with no action, so neither the WebView history nor the
        /// activity responds to them; the home bar is the shown way to close the screen.
        /// </summary>
        public override void OnBackPressed()
        {
        }

        /// <summary>
        /// Overview mode together with a wide viewport lays the page out at its viewport width and
        /// starts it zoomed out to fit the screen.
        /// </summary>
        private void EnableViewPort()
        {
            _browserView.Settings.LoadWithOverviewMode = true;
            _browserView.Settings.UseWideViewPort = true;
        }


        private void EnableDebug()
        {
            try
            {
                // Remote WebView debugging exists from KitKat onward, and it is enabled only when
                // the app carries the debuggable flag.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
                {
                    WebView.SetWebContentsDebuggingEnabled((ApplicationInfo.Flags & ApplicationInfoFlags.Debuggable) != 0);
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        private void EnableStorage()
        {
            try
            {
                _browserView.Settings.DomStorageEnabled = true;
                _browserView.Settings.AllowFileAccess = true;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        private void EnableCache()
        {
            try
            {
                // The cache path is built from the package name; for example, a package "a.b"
                // gives "/data/data/a.b/cache".
                _browserView.Settings.SetAppCachePath("/data/data/" + this.PackageName + "/cache");
                _browserView.Settings.AllowFileAccess = true;
                _browserView.Settings.SetAppCacheEnabled(true);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        #region SPEEDUPWEBVIEW_METHODS
        /// <summary>
        /// Tunes rendering and scrolling; if InitBrowser found no WebView, it only logs and
        /// returns.
        /// </summary>
        private void speedUpWebView()
        {

            if (_browserView == null)
            {
                Logger.LogInfo(this, "Webview is null");
                return;
            }

            _browserView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            _browserView.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.NarrowColumns);
            _browserView.Settings.SetSupportZoom(true); // to allow zooming
            _browserView.ScrollBarStyle = ScrollbarStyles.InsideOverlay; // to remove scrollbar space
            _browserView.ScrollbarFadingEnabled = true; // to gain some speed by deactivating scrollbar fade-in
            _browserView.Settings.SetEnableSmoothTransition(true); //smoth transition

            // Uses a hardware layer on KitKat and newer and a software layer below that,
            // overriding the layer InitBrowser set.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
                _browserView.SetLayerType(LayerType.Hardware, null);
            else
                _browserView.SetLayerType(LayerType.Software, null);
        }
        #endregion

        private void enableThirdCookies()
        {
            try
            {
                // From Lollipop onward, third-party cookies are enabled per WebView; older
                // versions only get the global accept-cookie switch.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    CookieManager.Instance.SetAcceptThirdPartyCookies(_browserView, true);
                }
                else
                {
                    CookieManager.Instance.SetAcceptCookie(true);

                }
            }
            catch (System.Exception exce)
            {

                Logger.LogException(this, exce);
            }

        }

        public void showLoading()
        {
            // _progressDialog stays null when InitBrowser skipped its setup, and then both loader
            // calls do nothing.
            if (_progressDialog != null)
                _progressDialog.Visibility = Android.Views.ViewStates.Visible;
        }

        public void hideLoading()
        {
            if (_progressDialog != null)
                _progressDialog.Visibility = Android.Views.ViewStates.Gone;
        }
        /// <summary>
        /// These remaining interface callbacks are empty here, so calls to them from the web view
        /// client have no effect.
        /// </summary>
        public void showLoggingInView(AutoLoginType autologin)
        {

        }

        public void showWebview()
        {

        }

        public void showZoomView()
        {
                    
        }

        /// <summary>
        /// Stores where a finger was lifted, in WebView-local pixels truncated to int; for example,
        /// 120.7 becomes 120.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            if (e.Action == MotionEventActions.Up)
            {
                ScannerOptionPopup.TouchX = (int)e.GetX();
                ScannerOptionPopup.TouchY = (int)e.GetY();
            }
            // Returning false leaves the event unconsumed, so the WebView still scrolls, clicks
            // and zooms as usual.
            return false;
        }
    }

    /// <summary>
    /// Keeps every navigation inside the WebView, drives the loader through
    /// IWebviewclientToActivity and redirects once after a trafficcop.aspx page.
    /// </summary>
    class ZalneNixBrowserWebviewClient : WebViewClient
    {
        Android.App.Activity currentActivity;
        Helper _helper;
        private IWebviewclientToActivity _IwebviewclientToActivity;
        /// <summary>
        /// Set when a trafficcop.aspx page starts loading; the next ShouldOverrideUrlLoading clears
        /// it and loads the SSO default URL instead of the requested one.
        /// </summary>
        private bool istrafficcop;
        public ZalneNixBrowserWebviewClient(Android.App.Activity context, Helper helper, IWebviewclientToActivity intwebactivity)
        {
            currentActivity = context;
            _helper = helper;
            _IwebviewclientToActivity = intwebactivity;
        }

        public override void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
            // The match is case-insensitive, and while the flag is set the reload does not happen
            // again.
            if (!istrafficcop && url.ToLower().Contains("trafficcop.aspx"))
            {
                view.LoadUrl(url);
                istrafficcop = true;
            }

            // A start while offline hands the view to Helper's error page; a start while online
            // clears the error flag and shows the loader, unless the static Helper.isLoggingIn is
            // set.
            if (_helper.isOnline)
            {
                _helper.isErrorPageShowing = false;

                if (!Helper.isLoggingIn)
                    showLoader("Loading...");
            }
            else
            {
                _helper.LoadErrorPage(view);
            }
        }

        /// <summary>
        /// shows webpage loader.
        /// </summary>
        /// <param name="loadingMsg">loading message</param>
        void showLoader(string loadingMsg)
        {
            try
            {
                _IwebviewclientToActivity.showLoading();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(currentActivity, ex);
            }
        }

        /// <summary>
        /// Hides the Webpage Loader
        /// </summary>
        void hideLoader()
        {
            _IwebviewclientToActivity.hideLoading();
        }

        /// <summary>
        /// Any certificate error cancels the load, so the page never loads over a failing TLS
        /// connection.
        /// </summary>
        public override void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error)
        {
            handler.Cancel();
            return;
        }

        /// <summary>
        /// Always loads the target itself and returns true, so links never leave this WebView; the
        /// loader shown here is hidden again in OnPageFinished.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            showLoader("Loading...");

            // For example, after a trafficcop.aspx page has started, the next navigation to any
            // URL is replaced by LearningSSODefaultURL of the home URL, and later navigations load
            // as requested.
            if (istrafficcop)
            {
                string updatedUrl = _helper.LearningSSODefaultURL(_helper.ZalneNixHomeUrl);
                view.LoadUrl(updatedUrl);
                istrafficcop = false;
                return true;
            }
            else
            {
                view.LoadUrl(url);
                return true;
            }
        }



        /// <summary>
        /// Every finished page hides the loader, whichever path showed it.
        /// </summary>
        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            hideLoader();
        }
    }
}
