/*
 * Drives the app's WebView: it intercepts navigations, sends special URLs to the phone, mail,
 * scanner, browsers or a document downloader, and tracks automatic sign-in. OnPageStarted,
 * ShouldOverrideUrlLoading, OnPageFinished and OnReceivedError share state on the Helper instance
 * and its static flags (isLoggingIn, isAutoLoginError, isLoginInjected). Together they decide when
 * the logging-in view, the loader or the WebView is shown. A one-second timer counts how long
 * auto-login takes and escalates the message at one and two minutes. Downloads pass their target
 * through static fields to a background thread, which fetches the file with the WebView's cookies
 * and opens it in DocViewerActivity or an external app.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net.Http;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using ZalneNix.Shared;
using ZalneNix.Shared.Busines;
using ZalneNix.Shared.Busines.API;
using ZalneNix.Shared.Processor;
using ObmeRen;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Uri = Android.Net.Uri;

namespace ZalneNix.droid
{
    /// <summary>
    /// One instance serves one activity. Activity-facing calls (showLoading, showWebview,
    /// showLoggingInView) go through the IWebviewclientToActivity passed in, while URL tests,
    /// credentials and page loads go through Helper.
    /// </summary>
    public class ZalneNixWebviewClient : WebViewClient
    {
        /// <summary>
        /// Blocking dialog held only while a document downloads; null when no dialog is held, which
        /// is how showDownLoadingLoader knows to create one.
        /// </summary>
        private ProgressDialog progressDialog;
        private Activity currentActivity;
        /// <summary>
        /// Static, so shared by every instance. downloadInitial writes the URL and the local file
        /// name, and the background download reads them when it runs, so they hold whatever the
        /// most recent call set.
        /// </summary>
        static string _fileToDownload;
        static string _fileDownloadedNameAndExtension;
        Helper _helper;
        DeviceUtility deviceUtility;
        static string _downloadPath = $"{System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData)}/dowmloads";
        private string lastVisitedUrl;
        ObmeRen.IWebviewclientToActivity _IwebviewclientToActivity;
        /// <summary>
        /// Auto-login watchdog. It is non-null only while auto-login is being timed, and startTimer
        /// relies on that to avoid restarting the count.
        /// </summary>
        private System.Timers.Timer autoLoginTimer;
        /// <summary>
        /// Ticks seen so far, starting at 1; OnTimedEvent compares it with 60 and 120.
        /// </summary>
        int autoLoginCount;
        /// <summary>
        /// Passed to the scanner as the barcode type: 402 when the scan URL contains catalog, 401
        /// otherwise.
        /// </summary>
        public const int BarcodeOculusScanRequestCodeSer = 401;
        public const int BarcodeOculusScanRequestCodeCat = 402;
        /// <summary>
        /// Set when auto-login starts with no connection, so OnReceivedError leaves that message in
        /// place instead of replacing it.
        /// </summary>
        bool isAutoLoginInternetErrorShowing;
        /// <summary>
        /// Set by OnPageFinished when a portal '/#' URL finishes. ShouldOverrideUrlLoading then
        /// treats the next logout URL as user-initiated and clears the stored login.
        /// </summary>
        bool userClickedLogout = false;
        /// <summary>
        /// Static, so the update check runs once per process rather than once per page:
        /// OnPageFinished queries the page only while this is false.
        /// </summary>
        public static bool isAppUpdateShown = false;

        CallBack callback;

        public ZalneNixWebviewClient(Activity context, Helper helper, IWebviewclientToActivity intwebactivity)
        {
            this.currentActivity = context;
            this._helper = helper;
            this._IwebviewclientToActivity = intwebactivity;
            
            callback = new CallBack(
            this.currentActivity
                );


        }
        /// <summary>
        /// Receives the result of the page's update-flags script. EvaluateJavascript delivers it as
        /// JSON, so a string result arrives wrapped in quotes.
        /// </summary>
        public class CallBack : Java.Lang.Object, IValueCallback
        {
            private Activity _CurrentActivity;

            public CallBack(Activity activity)
            {
                this._CurrentActivity = activity;
            }

            public void OnReceiveValue(Java.Lang.Object value)
            {
                // Drops the first and last characters, the JSON quotes: a result of "a|b" becomes
                // a|b.
                string retValue = value.ToString().Substring(1, value.ToString().Length - 2);
                // Only a value containing a pipe counts as update information. Anything else,
                // including a JSON null, leaves isAppUpdateShown false, so the next finished page
                // asks again.
                if (!string.IsNullOrEmpty(value.ToString())
                    && value.ToString().Contains("|"))
                {
                    // The page value and the installed app version are turned into update
                    // information, and Helper decides whether to prompt.
                    Helper.CheckVersionUpdate(DeviceUtility.Instance.GetUpdateInformation(retValue, Xamarin.Essentials.AppInfo.Version.ToString()),_CurrentActivity);
                    isAppUpdateShown = true;
                }                   
            }
        }

        /// <summary>
        /// Runs before each page load. Order matters: the visited list is updated before mailto
        /// handling returns early, and the login and session checks run before the loader decision
        /// at the end.
        /// </summary>
        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            ObmeRen.Logger.LogInfo(currentActivity, "OnPageStarted           :" + url);
            bool sameurl = false;
            ObmeRen.GoogleAnalyticsHelper.GetInstance().Track_App_Event(ObmeRen.GoogleAnalyticsCategory.UrlLoading, "OnPageStarted           :" + url);
            // Helper owns the history list; it is created lazily on the first page.
            if (_helper.listOfVisitedUrls == null)
            {
                _helper.listOfVisitedUrls = new List<string>();
            }


            // The error page is never recorded as the last visited URL.
            if (!url.Equals(_helper.errorPageHtml))
            {
                _helper.setLastVisitedUrl(currentActivity, url);
            }

            // PDF URLs also start a download here. The returned flag is ignored, and the rest of
            // the method still runs for the same URL.
            if (_helper.isPdf(url))
            {
                downloadPDF(url, view);
            }

            // A URL equal to the newest history entry, or the error page, is not appended.
            // Example: with history [A, B], B starting again leaves [A, B], while C starting gives
            // [A, B, C].
            if (_helper.listOfVisitedUrls.Count != 0)
            {
                if (url.Equals(_helper.listOfVisitedUrls[_helper.listOfVisitedUrls.Count - 1]))
                {
                    sameurl = true;
                }
            }

            if (url.Equals(_helper.errorPageHtml))
            {
                sameurl = true;
            }
            if (!sameurl)
            {
                _helper.listOfVisitedUrls.Add(url);
            }

            // mailto links hand off to a mail app and stop processing here, before login, loader
            // or offline handling.
            if (_helper.isMailTo(url))
            {
                OpenMail(url);
                return;
            }

            // Either login-page variant starts auto-login when stay-signed-in is set. Online, the
            // timer starts and the logging-in view shows. Offline, the no-connection view shows,
            // and the flag set below keeps OnReceivedError from replacing it.
            if (url.Equals(_helper.GetUrl(ObmeRen.UrlType.Login, 3)) || url.Equals(_helper.GetUrl(ObmeRen.UrlType.Login, 1)))
            {
                if (_helper.getCredential().keepmeSignin)
                {
                    Helper.isLoggingIn = true;
                    if (_helper.isOnline)
                    {
                        Helper.isAutoLoginError = false;
                        startTimer();
                        _IwebviewclientToActivity.showLoggingInView(ObmeRen.AutoLoginType.LoggingIn);
                    }
                    else
                    {
                        isAutoLoginInternetErrorShowing = true;
                        _IwebviewclientToActivity.showLoggingInView(ObmeRen.AutoLoginType.NoInternetConnection);
                    }
                }
            }
            // A session timeout while staying signed in goes back to the login page, which
            // re-enters the auto-login branch above when it starts.
            if (_helper.isSessionTimeOut(url) && _helper.getCredential().keepmeSignin)
            {
                _helper.redirectToLoginPage();
            }

            // Login success ends the watchdog and saves the session. The WebView is revealed one
            // second later from a background thread, which posts back to the UI thread because
            // views can only be touched there.
            if (_helper.isLoginSuccess(url))
            {
                stopAutoLoginTimer();
                LoginSuccessAction(url);
                new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                {

                    System.Threading.Thread.Sleep(1000);
                    currentActivity.RunOnUiThread(() =>
                    {
                        _IwebviewclientToActivity.showWebview();
                    });

                })).Start();

            }
            // Offline, the error page is loaded in place of the requested one. Online, the loader
            // is skipped during auto-login because the logging-in view already covers the page.
            if (_helper.isOnline)
            {
                _helper.isErrorPageShowing = false;
                if (!Helper.isLoggingIn)
                {
                    showLoader("Loading...");
                }


            }
            else
            {
                _helper.LoadErrorPage(view);
            }
        }

        /// <summary>
        /// Only the disconnected error is told apart, by its description text. Any other error
        /// during auto-login marks the login failed and shows the two-minute message, unless the
        /// no-connection message is already up. Outside login, every error shows the error page.
        /// </summary>
        public override void OnReceivedError(WebView view, ClientError errorCode, string description, string rl)
        {
            ObmeRen.Logger.LogInfo(currentActivity, "Page Load Error " + description);
            ObmeRen.GoogleAnalyticsHelper.GetInstance().Track_App_Event(ObmeRen.GoogleAnalyticsCategory.UrlLoading, "Page Load Error " + description);
            if (!description.Equals("net::ERR_INTERNET_DISCONNECTED"))
            {
                if (Helper.isLoggingIn)
                {
                    Helper.isAutoLoginError = true;
                    if (isAutoLoginInternetErrorShowing)
                    {
                        return;
                    }


                    // Reuses the two-minute-delay view as the failure message. The timer is
                    // stopped so a later tick cannot overwrite it.
                    _IwebviewclientToActivity.showLoggingInView(ObmeRen.AutoLoginType.TwoMinDelay);
                    stopAutoLoginTimer();
                }
                else
                {

                    _helper.LoadErrorPage(view);
                }
            }
            else
            {
                _helper.LoadErrorPage(view);
            }
        }
        /// <summary>
        /// Returning true cancels the WebView's own navigation; the base call returns the default,
        /// which lets the WebView load the URL. Checks run in order and the first match wins, so a
        /// URL that is both a scan URL and a PDF goes to the scanner. Phone links work offline;
        /// every other case needs a connection.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            var credential = _helper.getCredential();

            ObmeRen.Logger.LogInfo(currentActivity, "ShouldOverrideUrlLoading:" + url);
            ObmeRen.GoogleAnalyticsHelper.GetInstance().Track_App_Event(ObmeRen.GoogleAnalyticsCategory.UrlLoading, "ShouldOverrideUrlLoading:" + url);
            if (_helper.isPhoneUrl(url))
            {
                _helper.call(url);
                return true;
            }
            if (_helper.isOnline)
            {




                #region ExternalUrls
                // These pages open in the in-app browser. The first two tests are case-insensitive
                // and the third is case-sensitive. After a login-actions URL, the WebView also
                // goes back one history entry.
                if (url.ToLower().Contains("/pages/learning.aspx") || url.ToLower().Contains("quicklaunch/billtrust") || url.Contains("behaviorinsights.com/auth/realms/lennoxsbx/login-actions"))
                {
                    _helper.openUrlInAppBrowser(url);

                    if (url.Contains("login-actions"))
                    {
                        view.GoBack();
                    }
                    return true;
                }
                #endregion

                else if (_helper.isExternalLink(url))
                {
                    _helper.openUrlInABrowser(url);
                    return true;
                }
                // Login links take the default path so the WebView loads them itself.
                if (_helper.isLoginLink(url))
                {
                    return base.ShouldOverrideUrlLoading(view, url);
                }
                // Scanner routes never load in the WebView. The quick-order scan and the two
                // request-coded scans call the scanner directly. The plain and OEM scans first
                // navigate to the scan page, and the OEM one also sets Helper.IsOEM.
                if (_helper.isQuickOrderScan(url))
                {
                    LoadScanner(false, view, true);
                    return true;
                }
                if (_helper.isOculusScan(url))
                {
                    if (url.Contains("catalog"))
                        LoadScanner(false, view, false, BarcodeOculusScanRequestCodeCat);
                    else
                        LoadScanner(false, view, false, BarcodeOculusScanRequestCodeSer);
                    return true;
                }
                if (_helper.isScan(url))
                {
                    _helper.LoadUrl(currentActivity.GetString(Resource.String.ZalneNixUrl_Main) + currentActivity.GetString(Resource.String.ZalneNixUrl_Scan));
                    LoadScanner(false, view);
                    return true;
                }

                else if (_helper.isPDPScan(url))
                {
                    LoadScanner(true, view);
                    return true;
                }
                else if (_helper.isScanOEM(url))
                {
                    _helper.LoadUrl(currentActivity.GetString(Resource.String.ZalneNixUrl_Main) + currentActivity.GetString(Resource.String.ZalneNixUrl_Scan));
                    Helper.IsOEM = true;
                    LoadScanner(false, view);
                    return true;
                }
                else if (_helper.isMailTo(url))
                {
                    OpenMail(url);
                    return true;
                }
                else if (_helper.isPdf(url))
                {
                    // downloadPDF returns true on every path, so the WebView never loads a PDF
                    // itself.
                    return downloadPDF(url, view);
                }
                else if (url.Contains("sessionremove") && credential.keepmeSignin)
                {
                    return true;
                }
                else if (_helper.isOEMRepairParts(url))
                {
                    _helper.OEMRepairPartURL = url;
                    _helper.WarrantyLookupURL = null;
                }
                else if (_helper.isWarranty(url))
                {
                    _helper.OEMRepairPartURL = null;
                    _helper.WarrantyLookupURL = url;
                }
                else if (_helper.isLogoutUrl(url))
                {
                    if (userClickedLogout)
                    {
                        this.stopAutoLoginTimer();
                        _IwebviewclientToActivity.showWebview();
                        _helper.clearLoginCookieAndCredential();
                    }
                    else if (credential.keepmeSignin)
                    {
                        _helper.redirectToLoginPage();
                        return true;
                    }
                }
                else if (_helper.isReviewPage(url))
                {
                    return base.ShouldOverrideUrlLoading(view, url);
                }
                else if (_helper.isSessionTimeOut(url))
                {
                    if (credential.keepmeSignin)
                    {
                        _helper.redirectToLoginPage();
                        return true;
                    }
                    else
                    {
                        return base.ShouldOverrideUrlLoading(view, url);
                    }
                }
                else if (url.Contains("proposal-tool/lead/download/") || url.Contains("InstallationReportExternal"))
                {
                    downloadInitial(url, view);
                    return true;
                }

                return base.ShouldOverrideUrlLoading(view, url);
            }
            else
            {
                // Offline, the error page is loaded and false is returned, so the WebView also
                // proceeds with the requested URL.
                _helper.LoadErrorPage(view);
                return false;
            }
        }

        /// <summary>
        /// Decides how to handle a PDF link. It returns true on every path, including after an
        /// exception, so ShouldOverrideUrlLoading can use the result to cancel the WebView load.
        /// </summary>
        private bool downloadPDF(string url, Android.Webkit.WebView view)
        {
            try
            {
                // Generated PDFs open in the device browser instead of being downloaded here.
                if (url.Contains("GeneratePDF"))
                {
                    _helper.openUrlInABrowser(url);
                    return true;
                }
                bool showIndicator;

                // A fixed query suffix is removed before the URL is classified. Only the DocViewer
                // result starts a download; the other two cases do nothing here.
                var UrlRedirectTo = UrlDecisionHelper.WhatToDoWithUrl(url.Replace("?_ga=1.161274301.1234238011.1471348738", ""), out showIndicator);
                switch (UrlRedirectTo)
                {


                    case ZalneNix.Shared.ZalneNixConstants.UrlRedirectTo.DocViewer:
                        downloadInitial(url, view);
                        break;
                    case ZalneNix.Shared.ZalneNixConstants.UrlRedirectTo.DeviceBrowser:
                        break;
                    case ZalneNix.Shared.ZalneNixConstants.UrlRedirectTo.PassOnThrough:
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                ObmeRen.Logger.LogException(currentActivity, ex);
                return true;
            }
        }
        /// <summary>
        /// Failures from the activity callback are logged, not thrown, so a page event never fails
        /// because of the loader.
        /// </summary>
        private void showLoader(string loadingMsg)
        {
            try
            {
                _IwebviewclientToActivity.showLoading();
            }
            catch (Exception ex)
            {
                ObmeRen.Logger.LogException(currentActivity, ex);
            }
        }
        /// <summary>
        /// Prepares a download and runs it on a new thread. The local name is the URL's last path
        /// segment without the query, with '%20' and '-' removed and anything other than letters,
        /// digits, underscore, dot and space stripped. Example: .../My-File%20A.pdf?x=1 gives
        /// MyFileA.pdf. An empty result becomes sample.pdf.
        /// </summary>
        private void downloadInitial(string url, WebView view)
        {
            var isOculusDoc = false;
            try
            {
                var embedded_url = url;
                // Removes everything from the last '?' to the end; Replace removes that substring
                // wherever it occurs in the URL.
                if (url.LastIndexOf("?") != -1)
                {
                    embedded_url = url.Replace(url.Substring(url.LastIndexOf("?")), "");
                }
                ObmeRen.Logger.LogInfo(currentActivity, "Its PDF!!. Started Downloading the Pdf File, Path :" + _fileDownloadedNameAndExtension);

                // Proposal and installation-report downloads keep their query string, while other
                // documents are fetched without it. Both paths mark the document, so
                // StartDownloadHandler picks the viewer by file type.
                if (url.ToLower().Contains("proposal-tool") || url.Contains("InstallationReportExternal"))
                {
                    _fileToDownload = url;
                    isOculusDoc = true;
                }
                else
                {
                    _fileToDownload = embedded_url;
                    isOculusDoc = true;
                }
                _fileDownloadedNameAndExtension = embedded_url.Substring(embedded_url.LastIndexOf("/", StringComparison.Ordinal) + 1);
                _fileDownloadedNameAndExtension = _fileDownloadedNameAndExtension.Replace("%20", "");
                _fileDownloadedNameAndExtension = _fileDownloadedNameAndExtension.Replace("-", "");
                _fileDownloadedNameAndExtension = Regex.Replace(_fileDownloadedNameAndExtension.Trim(), "[^A-Za-z0-9_. ]+", "");
                if (string.IsNullOrEmpty(_fileDownloadedNameAndExtension))
                {
                    _fileDownloadedNameAndExtension = "sample.pdf";
                }
                // Installation reports ignore the URL name and get a local-time stamped one in the
                // form install_dd_MM_yyyy_HH_mm_ss.pdf.
                if (url.Contains("InstallationReportExternal"))
                {
                    _fileDownloadedNameAndExtension = "install_" + System.DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".pdf";
                }
                showLoader("Downloading Document...");
                // The HTTP request blocks, so it runs off the UI thread. StartDownloadHandler
                // posts its UI work back itself.
                new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                {
                    StartIntent(view, isOculusDoc);
                })).Start();

            }
            catch (Exception ex)
            {
                ObmeRen.Logger.LogException(currentActivity, ex);
            }
        }

        private void hideLoader()
        {
            _IwebviewclientToActivity.hideLoading();
        }
        /// <summary>
        /// Every certificate error cancels the load, so a page with an invalid certificate is never
        /// shown.
        /// </summary>
        public override void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
        {
            handler.Cancel();
        }
        public static bool AppUpdateShown()
        {
            return isAppUpdateShown;
        }
        /// <summary>
        /// Runs after each page load. It asks the page for update flags until one update prompt has
        /// been shown, hides the loader, publishes the location if ready, runs two clean-up
        /// scripts, and then reacts to the kind of page that finished.
        /// </summary>
        public override void OnPageFinished(WebView view, string url)
        {
            if (!isAppUpdateShown)
            {
                // The script result arrives later, asynchronously, in CallBack.OnReceiveValue.
                view.EvaluateJavascript("mobile_update_flags()", new CallBack(currentActivity));
            }           
            ObmeRen.Logger.LogInfo(currentActivity, "OnPageFinished          :" + url);
            ObmeRen.GoogleAnalyticsHelper.GetInstance().Track_App_Event(ObmeRen.GoogleAnalyticsCategory.UrlLoading, "OnPageFinished          :" + url);
            Helper.isLoadingFinished = true;
            try
            {
                hideLoader();


                if (Helper.isLocationReadyToPublish)
                {
                    Helper.sendLocation(currentActivity, view, Helper.currentLat, Helper.currentLong);
                }

                // Both scripts are URLs built from resource strings, and they run in the current
                // page after every load.
                _helper.LoadUrl(currentActivity.GetString(Resource.String.ZalneNixUrl_Main) + currentActivity.GetString(Resource.String.ZalneNixUrl_ClearIframeStorageJS));
                _helper.LoadUrl(currentActivity.GetString(Resource.String.ZalneNixUrl_Main) + currentActivity.GetString(Resource.String.ZalneNixUrl_ClearSessionStorageJS));

                // For a login-success URL this runs in addition to the call in OnPageStarted.
                if (_helper.isLoginSuccess(url))
                {
                    LoginSuccessAction(url);
                }
                else if (_helper.isLoginFailure(url))
                {
                    stopAutoLoginTimer();
                    _IwebviewclientToActivity.showWebview();
                    Helper.isLoggingIn = false;
                    _helper.clearLoginCookieAndCredential();
                }
                else if (url.Contains("pros-portal.example/#") || url.Contains("qa-portal.example/#"))
                {
                    ObmeRen.Logger.LogInfo(currentActivity, "User clicked logout:" + url);
                    userClickedLogout = true;
                }
                else if (url.Equals(_helper.ZalneNixHomeUrl))
                {
                    stopAutoLoginTimer();
                    _IwebviewclientToActivity.showWebview();
                }
                else if (url.Equals(_helper.GetUrl(ObmeRen.UrlType.Login, 3)))
                {
                    var credential = _helper.getCredential();
                    if (credential.keepmeSignin)
                    {
                        Helper.isLoggingIn = true;
                        if (credential.userName != null && credential.userName != "")
                        {
                            _helper.LoadUrl(currentActivity.GetString(Resource.String.ZalneNixUrl_Main) + currentActivity.GetString(Resource.String.ZalneNixUrl_ClearTextJS));
                        }
                        else
                        {
                            _helper.LoadUrl(currentActivity.GetString(Resource.String.ZalneNixUrl_Main) + currentActivity.GetString(Resource.String.ZalneNixUrl_DisableLoginButtonTillFieldsSet));
                        }
                    }
                    else
                    {
                        _helper.LoadUrl(currentActivity.GetString(Resource.String.ZalneNixUrl_Main) + currentActivity.GetString(Resource.String.ZalneNixUrl_DisableLoginButtonTillFieldsSet));
                    }


                }
                else if (url.Contains("setpassword"))
                {
                    stopAutoLoginTimer();
                    _IwebviewclientToActivity.showWebview();
                }

            }
            catch (Exception ex)
            {
                ObmeRen.Logger.LogException(currentActivity, ex);
            }
        }
        /// <summary>
        /// Completes a login. A login the user typed (isLoginInjected false) has its cookie and
        /// credentials saved. An injected auto-login resets the flag, ends the auto-login UI and
        /// returns to the saved earlier page, if any. Both paths then publish notification details
        /// and, on a worker task, send the nearest-lead request with the current coordinates.
        /// </summary>
        private void LoginSuccessAction(string url)
        {
            if (!Helper.isLoginInjected)
            {
                _helper.saveLoginCookie(url);
                _helper.saveRealCredential(currentActivity);
            }
            else
            {
                Helper.isLoginInjected = false;
                this.stopAutoLoginTimer();
                _IwebviewclientToActivity.showWebview();
                Helper.isLoggingIn = false;
                if (!(string.IsNullOrEmpty(_helper.tempLastVisitedUrl)))
                {
                    _helper.LoadUrl(_helper.tempLastVisitedUrl);
                    _helper.tempLastVisitedUrl = string.Empty;
                }
            }
            _helper.PublishNotificationDetailsToHybris(currentActivity);
            Task.Run(async () =>
            {
                if (Helper.isLocationReadyToPublish)
                {
                    var credential = _helper.getCredential();
                    string hybrisDomain = _helper.ZalneNixHomeUrl;
                    if (hybrisDomain[hybrisDomain.Length - 1] == '/')
                    {
                        hybrisDomain = hybrisDomain.Substring(0, hybrisDomain.Length - 1);
                    }
                    await WebConnector.NearestLead(credential.userName, Helper.currentLat, Helper.currentLong, hybrisDomain);
                }
            });
        }
        /// <summary>
        /// Every parameter except the web view goes to the scanner. The body is synchronous, so the
        /// returned task is already complete when the method returns.
        /// </summary>
        public async Task LoadScanner(bool isPDP, WebView _webview, bool isQuickOrder = false, int BarcodeType = 0)
        {
            _helper.startScanner(isPDP, isQuickOrder, BarcodeType);
        }
        /// <summary>
        /// Hands the URL to whichever app handles ACTION_VIEW for it. If none does, the exception
        /// is logged and nothing else happens.
        /// </summary>
        public void OpenMail(string url)
        {
            try
            {
                Intent intent = new Intent(Intent.ActionView, Uri.Parse(url));
                currentActivity.StartActivity(intent);
            }
            catch (Exception ex)
            {
                ObmeRen.Logger.LogException(currentActivity, ex);
            }
        }
        /// <summary>
        /// Shows the scanner option popup at the given position in the given activity.
        /// </summary>
        public void showScannerPopup(Activity activity, int x, int y)
        {

            ScannerOptionPopup popup = new ScannerOptionPopup(activity);
            popup.show(x, y);
        }
        /// <summary>
        /// Called on the download thread, so everything in StartDownloadHandler runs off the UI
        /// thread.
        /// </summary>
        public void StartIntent(WebView _webview, bool isItOculusDoc)
        {
            StartDownloadHandler(_webview, EventArgs.Empty, isItOculusDoc);
        }

        /// <summary>
        /// Fetches _fileToDownload into the ZalneNix folder under the app's external files
        /// directory, then opens it. The request sends the WebView cookies for the home URL, so the
        /// server sees the same signed-in session, and it times out after 30 seconds. Any failure
        /// hides the loader and shows the exception message in a toast.
        /// </summary>
        private void StartDownloadHandler(object sender, EventArgs e, bool isItOculusDoc)
        {
            try
            {
                currentActivity.RunOnUiThread(() =>
                {
                    showDownLoadingLoader();
                });
                var docsDir = new Java.IO.File(currentActivity.ApplicationContext.GetExternalFilesDir(null), "ZalneNix");

                if (!docsDir.Exists())
                {
                    docsDir.Mkdirs();
                }


                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(_fileToDownload);
                req.UseDefaultCredentials = true;
                req.Headers.Add("Cookie", _helper.getAllCookies(_helper.ZalneNixHomeUrl)); //Seting the cookie collection taken from browser here
                req.Timeout = 30000;
                string fileNameFromResponse = _fileDownloadedNameAndExtension;
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                {

                    // A Content-Disposition name replaces the URL-derived one: attachment;
                    // filename="r.docx" gives r.docx. GetFileName drops any directory part, and an
                    // empty name, '.' or '..' fall back to the URL name.
                    if (resp.Headers["Content-Disposition"] != null)
                    {
                        fileNameFromResponse = System.IO.Path.GetFileName(resp.Headers["Content-Disposition"].Replace("attachment; filename=", string.Empty).Replace("\"", string.Empty));
                        if (string.IsNullOrEmpty(fileNameFromResponse) || fileNameFromResponse == "." || fileNameFromResponse == "..")
                        {
                            fileNameFromResponse = _fileDownloadedNameAndExtension;
                        }
                    }
                    using (var stream = resp.GetResponseStream())
                    {
                        using (var fileStream = new Java.IO.FileOutputStream(new Java.IO.File(docsDir, fileNameFromResponse)))
                        {

                            // Copies until Read returns 0, the end of the stream.
                            var bufferLength = 256; // may be increased
                            var buffer = new byte[bufferLength];
                            var count = stream.Read(buffer, 0, bufferLength);
                            while (count > 0)
                            {
                                fileStream.Write(buffer, 0, count);
                                count = stream.Read(buffer, 0, bufferLength);
                            }
                        }
                    }
                }


                string path = docsDir + Java.IO.File.Separator + fileNameFromResponse;
                ObmeRen.Logger.LogInfo(currentActivity, "File Downloaded Successfully , File Path: " + path);
                currentActivity.RunOnUiThread(() =>
                {
                    hideDownloadingLoader();
                });
                // The viewer is chosen from the URL-derived name, not the response name: a PDF
                // name goes to DocViewerActivity, anything else to an external app.
                if (isItOculusDoc)
                {
                    if (_helper.isPdf(_fileDownloadedNameAndExtension))
                    {
                        redirectToPDFScreen(path);
                    }
                    else
                    {
                        ShowDocAndDocx(path, currentActivity);
                    }
                    return;
                }
                redirectToPDFScreen(path);
            }
            catch (Exception ex)
            {
                ObmeRen.Logger.LogException(currentActivity, ex);
                currentActivity.RunOnUiThread(() =>
                {
                    hideDownloadingLoader();
                    Android.Widget.Toast.MakeText(currentActivity, ex.Message, ToastLength.Short).Show();
                });

            }
        }
        /// <summary>
        /// Failures to start the viewer are only logged, and the downloaded file stays in the
        /// folder.
        /// </summary>
        private void redirectToPDFScreen(string filePath)
        {
            try
            {
                Intent intent = new Intent(currentActivity, typeof(DocViewerActivity));
                intent.PutExtra("url", filePath); //file path
                intent.PutExtra("filename", _fileDownloadedNameAndExtension); //file name to download
                intent.PutExtra("link", _fileToDownload);//original file path
                currentActivity.StartActivity(intent);
            }
            catch (Exception ex)
            {
                ObmeRen.Logger.LogException(currentActivity, ex);
            }
        }
        /// <summary>
        /// Opens a non-PDF document in an external app. A missing file does nothing and shows no
        /// message.
        /// </summary>
        public void ShowDocAndDocx(string filePath, Activity activity)
        {
            try
            {
                if (CheckFileExists(filePath, activity))
                {
                    Intent intent = new Intent();
                    intent.SetAction(Intent.ActionView);
                    Uri uri = Uri.FromFile(new Java.IO.File(filePath));
                    // The file is handed over with its extension's type (application/msword when
                    // unknown), and the catch assumes a failure means no app can open it.
                    string mimeType = MimeTypeMap.Singleton.GetMimeTypeFromExtension(System.IO.Path.GetExtension(filePath).TrimStart('.').ToLower());
                    intent.SetDataAndType(uri, string.IsNullOrEmpty(mimeType) ? "application/msword" : mimeType);
                    intent.SetFlags(ActivityFlags.ClearTop);
                    currentActivity.StartActivity(intent);
                }
            }
            catch (Exception ex)
            {
                ObmeRen.Logger.LogException(currentActivity, ex);
                currentActivity.RunOnUiThread(() =>
                {
                    Android.Widget.Toast.MakeText(currentActivity, "Please install document viewer app to view the document", ToastLength.Short).Show();
                });

            }
        }
        private bool CheckFileExists(string fileName, Activity activity)
        {
            var file = new Java.IO.File(fileName);
            return file.Exists();
        }
        /// <summary>
        /// Does nothing when no timer exists, so any page event can call it. The handler is
        /// detached and the field cleared, which lets startTimer create a new timer and lets a tick
        /// already posted to the UI thread see null and return.
        /// </summary>
        public void stopAutoLoginTimer()
        {
            try
            {
                if (autoLoginTimer != null)
                {
                    autoLoginTimer.Enabled = false;
                    autoLoginTimer.Elapsed -= OnTimedEvent;
                    autoLoginTimer.Stop();
                    autoLoginTimer.Dispose();
                    ObmeRen.Logger.LogInfo(currentActivity, "Auto Login Stop timer");
                    autoLoginTimer = null;
                }

            }
            catch (Exception ex)
            {
                ObmeRen.Logger.LogException(currentActivity, ex);
            }
        }
        /// <summary>
        /// Starts counting only if no timer exists, so repeated login-page starts keep the current
        /// count. AutoReset is false: each tick fires once and OnTimedEvent re-enables the timer
        /// from the UI thread, so the next tick starts only after the previous one has been
        /// handled.
        /// </summary>
        public void startTimer()
        {
            try
            {
                if (autoLoginTimer != null)
                {

                    return;
                }
                autoLoginCount = 1;
                ObmeRen.Logger.LogInfo(currentActivity, "Auto Login Start timer");
                autoLoginTimer = new System.Timers.Timer();
                autoLoginTimer.Interval = 1000;
                autoLoginTimer.Elapsed += OnTimedEvent;
                autoLoginTimer.Enabled = true;
                autoLoginTimer.AutoReset = false;
            }
            catch (Exception ex)
            {
                ObmeRen.Logger.LogException(currentActivity, ex);
            }
        }
        /// <summary>
        /// Creates a non-cancelable dialog only when none is held, and always shows the activity
        /// loader as well.
        /// </summary>
        private void showDownLoadingLoader()
        {
            try
            {
                if (progressDialog == null)
                {
                    progressDialog = new ProgressDialog(currentActivity);
                    progressDialog.SetMessage("Downloading...");
                    progressDialog.SetCancelable(false);
                    progressDialog.Show();
                }
                _IwebviewclientToActivity.showLoading();
            }
            catch (Exception ex)
            {
                ObmeRen.Logger.LogException(currentActivity, ex);
            }
        }

        /// <summary>
        /// Hides the activity loader and dismisses the dialog if it is showing, releasing it so the
        /// next download creates a new one.
        /// </summary>
        private void hideDownloadingLoader()
        {
            try
            {
                hideLoader();
                if (progressDialog == null)
                {
                    return;
                }
                if (progressDialog.IsShowing)
                {
                    progressDialog.Dismiss();
                    progressDialog = null;
                }
            }
            catch (Exception ex)
            {
                ObmeRen.Logger.LogException(currentActivity, ex);
            }
        }
        /// <summary>
        /// Runs on a timer thread about once per second. The count is copied before the UI post, so
        /// the posted work sees this tick's number even though the count is incremented right after
        /// posting. Tick 60 (about one minute) shows the one-minute message, and tick 120 shows the
        /// two-minute message and stops the timer. Every other tick only re-arms the timer.
        /// </summary>
        private void OnTimedEvent(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {

                ObmeRen.Logger.LogInfo(currentActivity, "Auto Login Timer" + autoLoginCount.ToString());
                int tickCount = autoLoginCount;

                currentActivity.RunOnUiThread(() =>
                {
                    // The timer may have been stopped between the tick and this UI work; if so,
                    // nothing is re-armed.
                    if (autoLoginTimer == null)
                    {
                        return;
                    }
                    try
                    {
                        if (tickCount == 60)
                        {
                            ObmeRen.Logger.LogInfo(currentActivity, "Auto Login One Min");
                            _IwebviewclientToActivity.showLoggingInView(ObmeRen.AutoLoginType.OneMinDelay);
                            autoLoginTimer.Enabled = true;

                        }
                        else if (tickCount >= 120)
                        {
                            ObmeRen.Logger.LogInfo(currentActivity, "Auto Login Two Min");
                            _IwebviewclientToActivity.showLoggingInView(ObmeRen.AutoLoginType.TwoMinDelay);
                            stopAutoLoginTimer();
                        }
                        else
                        {
                            autoLoginTimer.Enabled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        ObmeRen.Logger.LogException(currentActivity, ex);
                    }

                });
            }
            catch (Exception ex)
            {
                ObmeRen.Logger.LogException(currentActivity, ex);
            }
            autoLoginCount++;
        }
    }
}
