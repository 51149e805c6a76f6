/*
 * Hosts the app's main WebView and wires it up. InitUI builds the chrome client, the web view
 * client, the JavaScript bridge and a download listener around one shared Helper, then loads the
 * initial or deep-link URL. Results from other screens arrive through OnActivityResult and
 * OnRequestPermissionsResult, keyed by request code. Code 342 returns the picked or photographed
 * file to the stored upload callback, scan codes pass the scanned text to Helper.ProcessScan on a
 * new thread, and location codes report a missing location to the page. Registrations are paired
 * with lifecycle methods: the network receiver with OnStart/OnStop and the channel receiver with
 * OnResume/OnPause. The activity also implements IWebviewclientToActivity so its clients can
 * switch between the WebView and the logging-in screen.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using ObmeRen;
using Xamarin.Essentials;
using ZalneNix.Shared;
using ActivityCompat = Android.Support.V4.App.ActivityCompat;
using WebSettings = Android.Webkit.WebSettings;
using WebView = Android.Webkit.WebView;
using Environment = Android.OS.Environment;
using Uri = Android.Net.Uri;
using Java.IO;
using Android.Content;
using UrbanAirship.Google;
using Android.Support.V4.Content;
using System.Collections.Generic;
using Debug = System.Diagnostics.Debug;

namespace ZalneNix.droid
{
    /// <summary>
    /// Declaring screen size and orientation changes keeps the activity, and the page in its
    /// WebView, alive on rotation instead of recreating them.
    /// </summary>
    [Activity(Name = "ZalneNix.droid.ZalneNixMainActivity", Label = "ZalneNix", MainLauncher = false, ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
    public class ZalneNixMainActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback,IWebviewclientToActivity,global::Android.Views.View.IOnTouchListener
    {
        /// <summary>
        /// Public and static, so one value is shared by every instance of this activity; InitUI
        /// reassigns it each time it runs.
        /// </summary>
        public static WebView _webview;
        FrameLayout _mainFrame;
        /// <summary>
        /// Non-null exactly while the network receiver is registered; registerNetworkChange and
        /// unRegisterNetworkChange use it as their guard.
        /// </summary>
        private NetworkStatusBroadcastReceiver _broadcastReceiver;
        private Helper _helper;
        View mCustomView;
        FrameLayout customViewContainer;
        BroadcastReceiver channelIdUpdateReceiver;
        /// <summary>
        /// Both flags are set to true in this class when the user cancels the location settings
        /// dialog or denies location permission; this class never resets them.
        /// </summary>
        public static bool isLocationCancelled;
        public static bool isLocationPermissionCancelled;
        private ZalneNixWebChromeClient lennoxwebchromeclient;
        private ZalneNixWebviewClient _webviewClient;
        LinearLayout _progressDialog;
        /// <summary>
        /// Upload callback the page is waiting on. The chrome client's action stores it, and it is
        /// cleared after a successful result is delivered.
        /// </summary>
        IValueCallback mUploadMessage;
        /// <summary>
        /// Output location for a camera photo. It is saved and restored with instance state, so it
        /// survives the activity being recreated while the camera is open.
        /// </summary>
        Android.Net.Uri fileUri;

        protected override void OnCreate(Bundle bundle)
        {
            // Order matters here. RequestFeature must come before SetContentView, _helper must
            // exist before InitUI hands it to the clients, and speedUpWebView and
            // enableThirdCookies need the _webview that InitUI assigns.
            base.OnCreate(bundle);
            Logger.LogInfo(this, "Home");
            GoogleAnalyticsHelper.GetInstance().Track_App_Page("Home");
            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.activity_home);
            Logger.LogInfo(this, "Home Layout Loaded");
            // Created once here; OnResume registers it and OnPause unregisters it.
            channelIdUpdateReceiver = new ChannelIdBroadcastReceiver(Intent =>
            {
                //Here we will get notified

            });
            _helper = new Helper(this);
            InitUI();
            speedUpWebView();
            enableThirdCookies();
        }

        void SendCurrentLocation()
		{
            try
            {
                // The lookup runs on a new thread so OnResume is not held up. The surrounding try
                // only catches failures to start the thread, not exceptions thrown inside it.
                new System.Threading.Thread(new System.Threading.ThreadStart(() => {
                    LocationHelper locationHelper = new LocationHelper(this, _webview);
                    locationHelper.SendCurrentLocation();
                })).Start();
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Android.Content.Intent data)
        {
            string code;
            try {
                switch (requestCode)
                {
                    // 342 is the request code used to start the chooser from
                    // getPickImageChooserIntent.
                    case 342:
                        if (resultCode != Result.Ok)
                        {
                            // On cancel the pending callback is answered with null; other non-Ok
                            // results go to the base class.
                            if (resultCode == Result.Canceled)
                                mUploadMessage.OnReceiveValue(null);
                            else
                                base.OnActivityResult(requestCode, resultCode, data);
                            return;
                        }

                        Uri[] results = null;

                        if (mUploadMessage == null) return;

                        // When the camera wrote its photo to the EXTRA_OUTPUT location, the result
                        // carries no Data URI, so fileUri is used. A gallery or document pick
                        // returns its URI in data.Data.
                        if (data == null)
                        {
                            results = new Uri[] { fileUri };
                        }
                        else
                        {
                            if (data.Data == null)
                                results = new Uri[] { fileUri };
                            else
                                results = new Uri[] { data.Data };
                        }

                        // Above KitKat the callback is given the whole URI array; otherwise only
                        // the first URI is passed.
                        if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                        {
                            mUploadMessage.OnReceiveValue(results);
                        }
                        else
                        {
                            mUploadMessage.OnReceiveValue(results[0]);
                        }
                        // Cleared so any later result for 342 stops at the null check above and
                        // cannot answer the same callback twice.
                        mUploadMessage = null;

                        break;
                    // Result of the location settings dialog. Cancelling sets isLocationCancelled
                    // and, when online, tells the page there is no location.
                    case LocationHelper.REQUEST_CHECK_SETTINGS:
                        if (resultCode != Result.Ok)
                        {
                            if (resultCode == Result.Canceled)
                            {
                                ZalneNixMainActivity.isLocationCancelled = true;
                                if (_helper.isOnline)
                                    Helper.sendNoLocation(this,_webview);
                            }
                            else
                                base.OnActivityResult(requestCode, resultCode, data);

                        }
                        break;

                    // All five scan codes need an Ok result carrying the Result extra; the request
                    // code then chooses the ProcessScan arguments. For example, 214 calls
                    // ProcessScan(true, code, ...), and the two BarcodeOculus codes pass the
                    // request code itself as the last argument.
                    case 213:
                    case 214:
                    case 220:
                    case ZalneNixWebviewClient.BarcodeOculusScanRequestCodeSer:
                    case ZalneNixWebviewClient.BarcodeOculusScanRequestCodeCat:
                        if (resultCode == Result.Ok)
                        {
                            // If data, its extras or the Result key is missing, the scan result is
                            // dropped and nothing is sent to the page.
                            if(data !=null && data.Extras != null && data.Extras.ContainsKey(GetString(Resource.String.Result)))
                            {
                                // code is assigned before any thread starts, and each thread's
                                // lambda captures it.
                                code = data.Extras.GetString(GetString(Resource.String.Result), string.Empty);
                                switch (requestCode)
                                {
                                    case 213:
                                        new System.Threading.Thread(new System.Threading.ThreadStart(() => {
                                            _helper.ProcessScan(false, code, this, _webview, false, 0);
                                        })).Start();
                                        break;

                                    case 214:
                                        new System.Threading.Thread(new System.Threading.ThreadStart(() => {
                                            _helper.ProcessScan(true, code, this, _webview, false, 0);
                                        })).Start();
                                        break;

                                    case 220:
                                        new System.Threading.Thread(new System.Threading.ThreadStart(() => {
                                            _helper.ProcessScan(false, code, this, _webview, true, 0);
                                        })).Start();
                                        break;

                                    case ZalneNixWebviewClient.BarcodeOculusScanRequestCodeSer:
                                    case ZalneNixWebviewClient.BarcodeOculusScanRequestCodeCat:
                                        new System.Threading.Thread(new System.Threading.ThreadStart(() => {
                                            _helper.ProcessScan(false, code, this, _webview, false, requestCode);
                                        })).Start();
                                        break;
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception while handling a result is logged and not rethrown.
                Logger.LogException(this, ex);
            }
        }

        void enableThirdCookies()
        {
            try {
                // From Lollipop, third-party cookies must be enabled for each WebView; older
                // versions only have the global accept-cookie switch.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    CookieManager.Instance.SetAcceptThirdPartyCookies(_webview, true);
                }
                else
                {
                    CookieManager.Instance.SetAcceptCookie(true);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        void speedUpWebView()
        {
            // Returns early when InitUI left _webview unset.
            if (_webview == null)
            {
                Logger.LogInfo(this, "Webview is null");
                return;
            }
            _webview.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            _webview.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.NarrowColumns);//we can improve renderring time this way
            _webview.Settings.SetSupportZoom(true);
            _webview.ScrollBarStyle = ScrollbarStyles.InsideOverlay;
            _webview.ScrollbarFadingEnabled = true;
            _webview.Settings.SetEnableSmoothTransition(true);
            // KitKat and later render the WebView on a hardware layer; earlier versions use a
            // software layer.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                _webview.SetLayerType(Android.Views.LayerType.Hardware, null);
            }
            else
            {
                _webview.SetLayerType(Android.Views.LayerType.Software, null);
            }
        }

        void LogWebviewVersion()
        {
            try {
                // Every failure here, including Substring running past the end of a short user
                // agent, is caught and only logged.
                if (_webview == null)
                    return;
                Logger.LogInfo(this, "UserAgent : " + _webview.Settings.UserAgentString);
                // IndexOf finds "Chrome" and +7 skips the word and its slash, then two characters
                // are taken; for example "... Chrome/96.0 ..." yields "96". If "Chrome" is absent,
                // IndexOf returns -1 and the start becomes 6.
                string chrome = _webview.Settings.UserAgentString.Substring(_webview.Settings.UserAgentString.IndexOf("Chrome") + 7, 2);
                int chromeVersionCode = 0;
                try
                {
                    // If the two characters do not parse as a number, the failure is ignored and
                    // the version stays 0.
                    chromeVersionCode = int.Parse(chrome);
                }
                catch(Exception)
                {

                }
                // The conditional message appears only for a non-zero version; the line after it
                // logs in every case, including 0.
                if(chromeVersionCode!=0)
                {
                    Logger.LogInfo(this, "Webview Version : is " + chromeVersionCode);
                }
                Logger.LogInfo(this, "Webview Version : " + chromeVersionCode);
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        void InitUI()
        {
            // Setup runs only when the layout has the main frame; otherwise nothing is configured
            // and no URL is loaded.
            _mainFrame = FindViewById<FrameLayout>(Resource.Id.layoutMainFrame);
            if (_mainFrame != null)
            {

                _webview = FindViewById<WebView>(Resource.Id.webview);
                _progressDialog = FindViewById<LinearLayout>(Resource.Id.idProgressDialog);
                RelativeLayout layoutLoggingin = FindViewById<RelativeLayout>(Resource.Id.layoutLoggingin);
                ProgressBar progressbar = FindViewById<ProgressBar>(Resource.Id.progressbar);
                progressbar.IndeterminateDrawable.SetColorFilter(Android.Graphics.Color.ParseColor("#C9001C"),Android.Graphics.PorterDuff.Mode.Multiply);
                customViewContainer = FindViewById<FrameLayout>(Resource.Id.customViewContainer);
                // The chrome client hands over the page's upload callback, which is stored. If
                // camera permission does not need asking, the chooser opens at once; otherwise
                // OnRequestPermissionsResult opens it when code 215 is granted. Nothing happens
                // while the util reports its permission dialog is showing.
                lennoxwebchromeclient = new ZalneNixWebChromeClient(new Action<IValueCallback>((uploadMsg)=> {
                    mUploadMessage = uploadMsg;
                    RuntimePermissionUtil runtimePermissionUtil = new RuntimePermissionUtil(this);
                    if (runtimePermissionUtil.PermissionRequestDialog == null || !runtimePermissionUtil.PermissionRequestDialog.IsShowing)
                    {
                        if (runtimePermissionUtil.RequestCameraPermissions(215) != AskRuntimePermission.permissionAsking)
                        {
                            StartActivityForResult(getPickImageChooserIntent(), 342);
                        }
                        else
                            Logger.LogInfo(this, "Info");
                    }
                }), this,_helper, customViewContainer,_mainFrame,mCustomView,_webview);
                _webview.SetInitialScale(0);

                string device = _helper.isPhoneorTablet();
                // The result is the existing user agent, then ";", the AndroidUserAgent constant,
                // "_", and the value returned by isPhoneorTablet.
                _webview.Settings.UserAgentString = _webview.Settings.UserAgentString + ";" + ZalneNixConstants.AndroidUserAgent + "_" + device;//identify native apps vs browser
                _webview.Settings.JavaScriptEnabled = true;
                _webview.Settings.SetSupportMultipleWindows(false);
                _webview.Settings.AllowFileAccess = true;
                _webview.Settings.SetPluginState(WebSettings.PluginState.On);
                _webview.Settings.BuiltInZoomControls = false;
                _webview.Settings.JavaScriptCanOpenWindowsAutomatically = true;
                _webview.SetWebChromeClient(lennoxwebchromeclient);
                // The name registered here must match the name the blob script in
                // ZalneNixJavascriptBridge calls; renaming one requires renaming the other.
                _webview.AddJavascriptInterface(new ZalneNixJavascriptBridge(this, _webview,_helper,this), "ZalneNixJavascriptBridge");
                _webviewClient = new ZalneNixWebviewClient(this, _helper,this);
                _webview.SetWebViewClient(_webviewClient);
                _webview.SetOnTouchListener(this);
                _webview.SetDownloadListener(new CustomDownloadListener(_webview,this));
                _webview.Settings.DomStorageEnabled = true;
                _webview.Settings.UseWideViewPort = true;
                _webview.Settings.LoadWithOverviewMode = true;
                
                _webview.Settings.SetPluginState(WebSettings.PluginState.On);

                Logger.LogInfo(this, "Clearing cache");
                    // The cache is cleared on every creation, before EnableCache applies the cache
                    // settings.
                    _webview.ClearCache(true);

                EnableDebug();
                EnableStorage();
                EnableViewPort();
                EnableCache();

                Logger.LogInfo(this, "Loading Initial Url");
                // deepLinkURL is static and is overwritten with this intent's extra, which is null
                // when the activity was started without one.
                deepLinkURL = Intent.GetStringExtra("deeplinkurl");
                _helper.LoadInitialUrl(_webview, deepLinkURL, this);
            }
        }

        void EnableViewPort()
        {
            _webview.Settings.LoadWithOverviewMode = true;
            _webview.Settings.UseWideViewPort = true;
        }

        /// <summary>
        /// Builds one chooser with a camera entry for each camera app, each saving to fileUri, plus
        /// one entry for each app that handles ACTION_GET_CONTENT for any type.
        /// </summary>
        public Intent getPickImageChooserIntent()
        {

            List<Intent> allIntents = new List<Intent>();
            PackageManager packageManager = this.PackageManager;

            // A new timestamped URI is made on each call. It is null when no external cache
            // directory is available, and the camera intents then carry no output extra.
            fileUri = getCaptureImageOutputUri();
            Intent captureIntent = new Intent(MediaStore.ActionImageCapture);
            foreach (Android.Content.PM.ResolveInfo res in packageManager.QueryIntentActivities(captureIntent, 0))
            {
                Intent intent = new Intent(captureIntent);
                intent.SetComponent(new ComponentName(res.ActivityInfo.PackageName, res.ActivityInfo.Name));
                intent.SetPackage(res.ActivityInfo.PackageName);
                if (fileUri != null)
                {
                    intent.PutExtra(MediaStore.ExtraOutput, fileUri);
                }
                allIntents.Add(intent);
            }

            // collect all gallery intents
            Intent galleryIntent = new Intent(Intent.ActionGetContent);
            galleryIntent.SetType("*/*");
            foreach (Android.Content.PM.ResolveInfo res in packageManager.QueryIntentActivities(galleryIntent, 0))
            {
                Intent intent = new Intent(galleryIntent);
                intent.SetComponent(new ComponentName(res.ActivityInfo.PackageName, res.ActivityInfo.Name));
                intent.SetPackage(res.ActivityInfo.PackageName);
                allIntents.Add(intent);
            }


            // Defaults to the last intent found and prefers the system document picker; that
            // intent becomes the chooser's main target. If no app matched either query, the list
            // is empty and this index throws ArgumentOutOfRangeException.
            Intent mainIntent = allIntents[allIntents.Count - 1];
            foreach (Intent intent in allIntents)
            {
                if (intent.Component.ClassName.Equals("com.android.documentsui.DocumentsActivity"))
                {
                    mainIntent = intent;
                    break;
                }
            }
            // Removed so the main target does not appear a second time among the initial intents.
            allIntents.Remove(mainIntent);

            Intent chooserIntent = Intent.CreateChooser(mainIntent, "Select source");

            chooserIntent.PutExtra(Intent.ExtraInitialIntents, allIntents.ToArray());

            return chooserIntent;
        }

        Android.Net.Uri getCaptureImageOutputUri()
        {
            Android.Net.Uri outputFileUri = null;
            File getImage = this.ExternalCacheDir;
            if (getImage != null)
            {
                // The name comes from a yyyyMMddTHHmmss stamp, so two calls within the same second
                // produce the same path.
                outputFileUri = Uri.FromFile(new Java.IO.File(getImage.Path, DateTime.Now.ToString("yyyyMMddTHHmmss") + "_file.png"));
            }
            return outputFileUri;
        }

        void EnableDebug()
        {
            try {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
                {
                    // Remote WebView debugging follows the app's debuggable flag, so only
                    // debuggable builds turn it on; the API exists from KitKat.
                    bool isDebuggable = (ApplicationInfo.Flags & ApplicationInfoFlags.Debuggable) != 0;
                    WebView.SetWebContentsDebuggingEnabled(isDebuggable);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        void EnableStorage()
        {
            try {
                _webview.Settings.DomStorageEnabled = true;
                _webview.Settings.AllowFileAccess = true;
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        void DisableToSavePassword()
        {
            _webview.Settings.SavePassword = false;
            _webview.Settings.SaveFormData = false;
        }

        void EnableCache()
        {
           try {
                // Points the app cache at the app's private data directory, built from the package
                // name.
                _webview.Settings.SetAppCachePath("/data/data/" + this.PackageName + "/cache");
                _webview.Settings.AllowFileAccess = true;
                _webview.Settings.SetAppCacheEnabled(true);    
           }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        public override void OnBackPressed()
        {
           // Back first closes a full-screen custom view opened by the chrome client. Otherwise it
           // navigates through Helper's visited list, never calls base, and so never closes the
           // activity.
           if(inCustomView())
            {
                hideCustomView();
                return;
            }
            GoBackBrowser();
        }

        void GoBackBrowser()
        {
            string url = string.Empty;
            // i-- > 0 decrements before the body runs. With Count 5, indices 3 down to 0 are
            // checked and the last entry, index 4, is skipped. With Count 1 or 0 the loop never
            // runs.
            for (int i = _helper.listOfVisitedUrls.Count - 1; i-- > 0;)
            {
                var currentUrl = _helper.listOfVisitedUrls[i];
                // Policy, login, PDF, scan, security-check and login result pages are never chosen
                // as back targets.
                if(!_helper.isMyPolicy(currentUrl) && !_helper.isLoginLink(currentUrl) && !_helper.isPdf(currentUrl) && !_helper.isScan(currentUrl) && !_helper.isSecurityCheckUrl(currentUrl) && !_helper.isLoginSuccess(currentUrl) && !_helper.isLoginFailure(currentUrl))
                {
                    url = _helper.listOfVisitedUrls[i];
                    break;
                }
            }
            if (!string.IsNullOrEmpty(url))
            {
                // The chosen URL is loaded and its first occurrence removed from the list. If
                // nothing qualifies, back only logs an empty URL.
                _helper.LoadUrl(url);
                _helper.listOfVisitedUrls.Remove(url);
            }
            Logger.LogInfo(this, "BackButton Clicked; Last Url :" + url);
            return;
        }

        
        public bool inCustomView()
        {
            return lennoxwebchromeclient.isZoomOpened;
        }

        public void hideCustomView()
        {
            lennoxwebchromeclient.OnHideCustomView();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Each resume sends the location again, checks Play Services, registers the channel
            // receiver, publishes notification details and logs the WebView version.
            SendCurrentLocation();
            registerGimbal();
            if (PlayServicesUtils.IsGooglePlayStoreAvailable(this))
            {
                PlayServicesUtils.HandleAnyPlayServicesError(this);
            }
            IntentFilter filter = new IntentFilter();
            filter.AddAction("channel_updated");
            LocalBroadcastManager.GetInstance(this).RegisterReceiver(channelIdUpdateReceiver, filter);
            _helper.PublishNotificationDetailsToHybris(this);
            LogWebviewVersion();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Balances the registration made in OnResume, so the receiver is active only while the
            // activity is in the foreground.
            LocalBroadcastManager.GetInstance(this).UnregisterReceiver(channelIdUpdateReceiver);
        }

        protected override void OnStart()
        {
            registerNetworkChange();
            base.OnStart();
        }

        void registerNetworkChange()
        {
            try {
                // The guard means repeated OnStart calls register only once.
                if (_broadcastReceiver != null)
                    return;
                _broadcastReceiver = new NetworkStatusBroadcastReceiver();
                _broadcastReceiver.ConnectionStatusChanged += OnNetworkStatusChanged;

                // Registered on the application context rather than the activity, so it stays
                // until unRegisterNetworkChange removes it in OnStop.
                Android.App.Application.Context.RegisterReceiver(_broadcastReceiver,
                    new IntentFilter(Android.Net.ConnectivityManager.ConnectivityAction));
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        void unRegisterNetworkChange()
        {
            try {
                // Returns early when nothing is registered, so extra OnStop calls are harmless.
                if (_broadcastReceiver == null)
                    return;
                Android.App.Application.Context.UnregisterReceiver(_broadcastReceiver);
                _broadcastReceiver.ConnectionStatusChanged -= OnNetworkStatusChanged;
                _broadcastReceiver = null;
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        protected override void OnStop()
        {
            unRegisterNetworkChange();
            base.OnStop();
        }


        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults); //call to ajax success or error
            // Each permission in the result is handled separately, so a request carrying several
            // permissions can act more than once for the same code.
            for (int i = 0, len = permissions.Length; i < len; i++)
            {
                string permission = permissions[i];

                if (grantResults[i] != Android.Content.PM.Permission.Granted)
                {
                    // A denied location permission sets the flag and tells the page there is no
                    // location.
                    if (requestCode == RuntimePermissionUtil.LocationRequestCode)
                    {
                        isLocationPermissionCancelled = true;
                        Helper.sendNoLocation(this, _webview);
                    }
                    // A denied camera permission for an upload (215) answers the waiting upload
                    // callback with null.
                    if (requestCode == 215)
                    {
                        mUploadMessage.OnReceiveValue(null);
                    }

                    // Should we show an explanation?
                    if (ShouldShowRequestPermissionRationale(permission))
                    {
                        Android.Util.Log.Error("RequestPermission", "showRationale True");
                    }
                    else
                    {
                        // user denied flagging
                        Android.Util.Log.Error("RequestPermission", "showRationale False");
                    }
                }
                else
                {
                    // Permission Granted
                    switch (requestCode)
                    {
                        // Granted scan codes start the scanner with the same flag pattern that
                        // OnActivityResult passes to ProcessScan for that code. A granted 215
                        // opens the upload chooser that InitUI's callback deferred.
                        case 213:
                            _helper.startScanner(false, false, 0);
                            break;
                        case 214:
                            _helper.startScanner(true, false, 0);
                            break;
                        case 220:
                            _helper.startScanner(false, true, 0);
                            break;
                        case ZalneNixWebviewClient.BarcodeOculusScanRequestCodeSer:
                        case ZalneNixWebviewClient.BarcodeOculusScanRequestCodeCat:
                            _helper.startScanner(false, false, requestCode);
                            break;
                        case 215:
                            StartActivityForResult(getPickImageChooserIntent(), 342);
                            break;
                    }
                }
            }
        }

        // Check network connection.
        private void OnNetworkStatusChanged(object sender, EventArgs e)
        {
            // Helper is told about every network change first, whether or not a login is in
            // progress.
            Logger.LogInfo(this, "OnNetworkStatusChanged Detected Is Network Connected " + _helper.isOnline);
            _helper.NetworkChanged(_webview);

            // The rest only matters during login: if the network drops after the first change, the
            // logging-in screen shows the no-connection state and the auto-login timer is stopped.
            if (!Helper.isLoggingIn)
                return;
            if (_helper.isNetworkChangedFirsttime && !_helper.isOnline)//network changed
            {
                showLoggingInView(AutoLoginType.NoInternetConnection);
                _webviewClient.stopAutoLoginTimer();//we have reset timer when there was network change
            }
        }

        public void showWebview()
        {
            try {
                // Shows the main frame and hides the logging-in layout; showLoggingInView does the
                // reverse.
                FrameLayout webviewLayout = FindViewById<FrameLayout>(Resource.Id.layoutMainFrame);
                if (webviewLayout != null)
                {
                    webviewLayout.Visibility = ViewStates.Visible;
                }

                RelativeLayout layoutLoggingin = FindViewById<RelativeLayout>(Resource.Id.layoutLoggingin);
                if (layoutLoggingin != null)
                {
                    layoutLoggingin.Visibility = ViewStates.Gone;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        public void showZoomView()
        {
        }

        public void showLoggingInView(AutoLoginType autologintype)
        {
            try {
                // Swaps the WebView for the logging-in layout, then sets the text, spinner and
                // retry button for the given state.
                FrameLayout webviewLayout = FindViewById<FrameLayout>(Resource.Id.layoutMainFrame);
                if (webviewLayout != null)
                {
                    webviewLayout.Visibility = ViewStates.Gone;
                }

                RelativeLayout layoutLoggingin = FindViewById<RelativeLayout>(Resource.Id.layoutLoggingin);
                if (layoutLoggingin != null)
                {
                    layoutLoggingin.Visibility = ViewStates.Visible;
                }
                TextView textview = FindViewById<TextView>(Resource.Id.loginIn_textview);
                ProgressBar progressbar = FindViewById<ProgressBar>(Resource.Id.progressbar);
                Button retryButton = FindViewById<Button>(Resource.Id.retryButton);

                // Without the text view, only the layout visibility is updated.
                if (textview == null) { return; }

                // NoInternetConnection and TwoMinDelay hide the spinner and show a retry button
                // with different labels; LoggingIn and OneMinDelay show the spinner and hide the
                // button.
                switch (autologintype)
                {
                    case AutoLoginType.NoInternetConnection:
                        if (progressbar != null)
                        {
                            progressbar.Visibility = ViewStates.Gone;
                        }
                        textview.SetText(Resource.String.loginfailureToConnectToInternet);
                        if (retryButton != null)
                        {
                            retryButton.Visibility = ViewStates.Visible;
                            retryButton.SetText(Resource.String.retryLabel);
                        }
                        // Removing the handler before adding it keeps exactly one retryClick
                        // attached, however often this state is shown.
                        retryButton.Click -= retryClick;
                        retryButton.Click += retryClick;
                        break;
                    case AutoLoginType.LoggingIn:
                        if (progressbar != null)
                        {
                            progressbar.Visibility = ViewStates.Visible;
                        }
                        if (retryButton != null)
                        {
                            retryButton.Visibility = ViewStates.Gone;
                        }
                        textview.SetText(Resource.String.loginLoadingMsg);
                        break;
                    case AutoLoginType.OneMinDelay://delay login
                        if (progressbar != null)
                        {
                            progressbar.Visibility = ViewStates.Visible;
                        }
                        if (retryButton != null)
                        {
                            retryButton.Visibility = ViewStates.Gone;
                        }
                        textview.SetText(Resource.String.loginfailureAttempts);
                        break;
                    case AutoLoginType.TwoMinDelay:
                        if (progressbar != null)
                        {
                            progressbar.Visibility = ViewStates.Gone;
                        }
                        textview.SetText(Resource.String.LoginMaxFailureAttemptsMsg);
                        if (retryButton != null)
                        {
                            retryButton.Visibility = ViewStates.Visible;
                            retryButton.SetText(Resource.String.resumeLabel);
                        }
                        // Same remove-then-add pattern, so TwoMinDelay and NoInternetConnection
                        // share a single handler.
                        retryButton.Click -= retryClick;
                        retryButton.Click += retryClick;
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        private void retryClick(object sender, EventArgs e)
        {
            try {
                // When online, the page is sent back to login and the screen switches to the
                // loading state; when offline, only a short toast appears and the retry state
                // stays.
                if (_helper.isOnline)
                {
                    _helper.redirectToLoginPage();
                    showLoggingInView(AutoLoginType.LoggingIn);
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, GetString(Resource.String.loginfailureToConnectToInternet), ToastLength.Short).Show();
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        void registerGimbal()
        {
        }

        public void showLoading()
        {
            // Does nothing if the layout had no progress overlay; hideLoading below follows the
            // same rule.
            if (_progressDialog == null)
                return;

            _progressDialog.Visibility = ViewStates.Visible;
        }

        public void hideLoading()
        {
            if (_progressDialog == null)
                return;

            _progressDialog.Visibility = ViewStates.Gone;
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            // Stores where the finger lifted for ScannerOptionPopup, then returns false so the
            // WebView still receives the touch.
            if (e.Action == MotionEventActions.Up)
            {
                ScannerOptionPopup.TouchX = (int)e.GetX();
                ScannerOptionPopup.TouchY = (int)e.GetY();

            }
            return false;
        }

        /// <summary>
        /// Static, so it holds the deep link from the most recent InitUI across all instances.
        /// </summary>
        public static String deepLinkURL;
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // Saves the camera target so that, if the activity is killed while the camera is in
            // front, the returning photo result can still be matched to fileUri.
            if (fileUri != null)
            {
                outState.PutString("cameraImageUri", fileUri.ToString());
            }
        }

        // Recreate instance state
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);

            // Reads the value back under the same key OnSaveInstanceState used; it is absent when
            // no camera target existed.
            if (savedInstanceState.ContainsKey("cameraImageUri"))
            {
                fileUri = Android.Net.Uri.Parse(savedInstanceState.GetString("cameraImageUri"));
            }
        }

        /// <summary>
        /// Forwards every intent it receives to the callback given at construction, and ignores
        /// broadcasts when that callback is null.
        /// </summary>
        internal class ChannelIdBroadcastReceiver : BroadcastReceiver
        {
            private Action<Intent> callback;

            public ChannelIdBroadcastReceiver(Action<Intent> callback)
            {
                this.callback = callback;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                if (callback != null)
                {
                    callback.Invoke(intent);
                }
            }
        }
    }
}
