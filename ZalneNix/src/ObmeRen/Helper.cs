/*
 * Interprets each URL the portal's web view meets, loads pages and scripts into that web view, and
 * keeps sign-in data, the last page and login cookies in the app's private shared preferences. It
 * also runs the barcode scanner and hands results to the page, passes location to the page, and
 * posts push details to a remote service. An activity creates a Helper with itself, and every
 * method uses that activity for strings, preferences, the UI thread and starting other activities.
 * Values that differ per environment go through ByBuildType, which picks the QA, INT or production
 * variant. Most methods catch every exception, log it and return a harmless default instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Net;
using Android.Webkit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TelriRa.Shared;
using UrbanAirship;
using ZalneNix;
using ZalneNix.droid;
using ZalneNix.droid.Views;
using ZalneNix.Shared;
using ZalneNix.Shared.Processor;
using AlertDialog = Android.App.AlertDialog;
using Uri = Android.Net.Uri;

namespace ObmeRen
{
    /// <summary>
    /// The app's central helper, one per activity: URL tests, navigation of the web view, the
    /// saved sign-in, scanning, location and push. The static fields are state shared by every
    /// activity and client.
    /// </summary>
    public class Helper
    {
        public static bool isLoggingIn;
        public static bool isAutoLoginError;
        public static bool isLoginInjected;
        public static bool isLocationReadyToPublish;
        public static bool isLoadingFinished;
        /// <summary>
        /// Read by ProcessScan, which clears it, so only the scan that follows an OEM request goes
        /// to the repair parts script.
        /// </summary>
        public static bool IsOEM;
        /// <summary>
        /// Set by the page through the bridge; BarcodeScannerActivity is the only scanner, so
        /// these two are kept, not acted on.
        /// </summary>
        public static bool isEvsanix;
        public static bool isBarcodeService;
        public static string currentLat;
        public static string currentLong;
        public static string iframeUrl;

        /// <summary>
        /// Scan links of the quick order and OEM repair part pages. Neither contains "scan:", or
        /// isScan would take them first.
        /// </summary>
        const string QuickOrderScanResponseKey = "scanqo:";
        const string OEMScanResponseKey = "scanoem:";

        /// <summary>
        /// One client for the process, shared by every Helper, so the push posts reuse connections
        /// instead of opening new ones each time.
        /// </summary>
        static readonly HttpClient httpClient = new HttpClient();

        /// <summary>
        /// The activity given at construction; every resource, preference, UI-thread and navigation
        /// call here goes through it.
        /// </summary>
        Activity activity;

        public List<string> listOfVisitedUrls;
        /// <summary>
        /// Set by LoadErrorPage and cleared only by NetworkChanged when the network returns; it
        /// decides whether a reconnect reloads the last page.
        /// </summary>
        public bool isErrorPageShowing;
        /// <summary>
        /// LoadErrorPage compares this with webview.Url by exact string equality.
        /// </summary>
        public string errorPageHtml = "file:///android_asset/error.html";
        /// <summary>
        /// Filled by LoadInitialUrl before an automatic sign-in; it may be null when no page was
        /// ever saved.
        /// </summary>
        public string tempLastVisitedUrl;
        public string OEMRepairPartURL;
        public string WarrantyLookupURL;
        /// <summary>
        /// Set true on every NetworkChanged call; nothing in this class sets it back to false.
        /// </summary>
        public bool isNetworkChangedFirsttime;

        public Helper(Activity activity)
        {
            this.activity = activity;
            // Starts empty for each Helper, so unlike the static flags it belongs to one instance.
            listOfVisitedUrls = new List<string>();
        }

        /// <summary>
        /// True when the device's active network is connected.
        /// </summary>
        public bool isOnline
        {
            get
            {
                try
                {
                    ConnectivityManager connectivityManager = (ConnectivityManager)activity.GetSystemService(Context.ConnectivityService);
                    NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo;
                    // A null ActiveNetworkInfo means no network is active, which counts as
                    // offline.
                    return activeNetworkInfo != null && activeNetworkInfo.IsConnected;
                }
                catch (Exception ex)
                {
                    // Any failure, such as a missing network state permission, reads as offline.
                    Logger.LogException(activity, ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// The portal's home page for the build type, without a trailing slash.
        /// </summary>
        public string ZalneNixHomeUrl
        {
            get
            {
                // The argument order is QA, production, INT, to match ByBuildType's parameters;
                // swapping two would send a build to another environment's portal.
                return ByBuildType(ZalneNixConstants.TelriRaQaHomePage, ZalneNixConstants.TelriRaProdHomePage, ZalneNixConstants.TelriRaIntHomePage);
            }
        }

        #region URL tests
        /// <summary>
        /// A document the app downloads and shows. What WhatToDoWithUrl cannot read as an address
        /// (e.g. a bare file name) is judged by its extension against the same document list.
        /// </summary>
        public bool isPdf(string url)
        {
            try
            {
                bool showIndicator;
                // Only the DocViewer verdict counts; any other decision, including opening in the
                // device browser, gives false. showIndicator is required by the call and is not
                // used here.
                return UrlDecisionHelper.WhatToDoWithUrl(url, out showIndicator) == ZalneNixConstants.UrlRedirectTo.DocViewer;
            }
            catch (Exception ex) when (ex is UriFormatException || ex is ArgumentException)
            {
                // Path.GetExtension keeps the dot and the case, so "report.PDF" gives ".PDF",
                // which is lowered to ".pdf" before the lookup. A name without a dot gives an
                // empty extension and false.
                string extension = System.IO.Path.GetExtension(url);
                return !string.IsNullOrEmpty(extension) && UrlDecisionHelper.DocumentExtensionLists.Contains(extension.ToLower());
            }
            catch (Exception ex)
            {
                // Any other failure is logged and treated as not a document.
                Logger.LogException(activity, ex);
                return false;
            }
        }

        public bool isScan(string url)
        {
            // Matches with the url's own case, unlike the scan tests below, which lower the url
            // first.
            return url.Contains(ZalneNixConstants.BarcodeScanResponseKey);
        }

        public bool isPDPScan(string url)
        {
            // Only the url is lowered, so the key matches as a substring anywhere in it, whatever
            // the case in the url.
            return url.ToLower().Contains(ZalneNixConstants.PDPLandingResponseKey);
        }

        public bool isOculusScan(string url)
        {
            return url.ToLower().Contains(ZalneNixConstants.OculusBarcodeResponseKey);
        }

        public bool isQuickOrderScan(string url)
        {
            return url.ToLower().Contains(QuickOrderScanResponseKey);
        }

        public bool isScanOEM(string url)
        {
            return url.ToLower().Contains(OEMScanResponseKey);
        }

        public bool isOEMRepairParts(string url)
        {
            // Only a URL ending exactly with one of the two stored strings matches; a trailing
            // slash or query string makes it false.
            return url.EndsWith(activity.GetString(Resource.String.oem_repaire_parts_one)) || url.EndsWith(activity.GetString(Resource.String.oem_repaire_parts_two));
        }

        public bool isWarranty(string url)
        {
            // The same exact-ending rule as isOEMRepairParts, applied to the two warranty strings.
            return url.EndsWith(activity.GetString(Resource.String.warranty_one)) || url.EndsWith(activity.GetString(Resource.String.warranty_two));
        }

        public bool isMailTo(string url)
        {
            // Lowering first lets "MAILTO:" and "Mailto:" match as well.
            return url.ToLower().StartsWith("mailto:");
        }

        public bool isPhoneUrl(string url)
        {
            // Matches "tel:" in any case; call then hands such a URL to the dialer.
            return url.ToLower().StartsWith("tel:");
        }

        public bool isExternalLink(string url)
        {
            try
            {
                bool showIndicator;
                // Only the DeviceBrowser verdict counts as external.
                return UrlDecisionHelper.WhatToDoWithUrl(url, out showIndicator) == ZalneNixConstants.UrlRedirectTo.DeviceBrowser;
            }
            catch (Exception ex) when (ex is UriFormatException || ex is ArgumentException)
            {
                // Not a web address with a path (e.g. a scan link), so not a site to open outside.
                return false;
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
                return false;
            }
        }

        public bool isLoginLink(string url)
        {
            // A URL counts when it is either the login page or the sign-in page of the build
            // type's home URL.
            return UrlDecisionHelper.IsLoginPage(url, ZalneNixHomeUrl) || UrlDecisionHelper.IsSigninPage(url, ZalneNixHomeUrl);
        }

        public bool isLoginSuccess(string url)
        {
            return UrlDecisionHelper.IsLoginSuccess(url, ZalneNixHomeUrl);
        }

        public bool isLoginFailure(string url)
        {
            return UrlDecisionHelper.IsLoginFailure(url, ZalneNixHomeUrl);
        }

        public bool isLogoutUrl(string url)
        {
            return UrlDecisionHelper.IsLogoutTrue(url, ZalneNixHomeUrl);
        }

        public bool isSessionTimeOut(string url)
        {
            return UrlDecisionHelper.IsRestartSession(url, ZalneNixHomeUrl);
        }

        public bool isReviewPage(string url)
        {
            // The string id is picked by build type and its text is read afterwards. StartsWith
            // lets sub-paths and query strings of the review page match too.
            int reviewUrlId = ByBuildType(Resource.String.qa_review_url, Resource.String.prod_review_url, Resource.String.int_review_url);
            return url.StartsWith(activity.GetString(reviewUrlId));
        }

        public bool isMyPolicy(string url)
        {
            // Only the url is lowered, so a stored string with capital letters could never match.
            return url.ToLower().Contains(activity.GetString(Resource.String.my_policy_url));
        }

        public bool isSecurityCheckUrl(string url)
        {
            return url.ToLower().Contains(activity.GetString(Resource.String.security_check_url));
        }
        #endregion

        #region Navigation
        /// <summary>
        /// Loads the url in the main web view, on the UI thread.
        /// </summary>
        public void LoadUrl(string url)
        {
            try
            {
                // _webview is the main activity's static web view. The load is queued and this
                // method returns before it runs, so exceptions thrown inside the lambda are not
                // caught by this try.
                activity.RunOnUiThread(() =>
                {
                    ZalneNixMainActivity._webview.LoadUrl(url);
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        /// <summary>
        /// A deep link opens as given. Otherwise a user who chose to stay signed in is signed in
        /// again first, and LoginSuccessAction then returns to the page kept in tempLastVisitedUrl;
        /// anyone else starts on the home page.
        /// </summary>
        public void LoadInitialUrl(WebView webview, string deepLinkURL, Activity activity)
        {
            try
            {
                // A deep link takes precedence over everything else, including a saved sign-in.
                if (!string.IsNullOrEmpty(deepLinkURL))
                {
                    Logger.LogInfo(activity, "Loading deep link :" + deepLinkURL);
                    // Loaded without RunOnUiThread, unlike LoadHomeurl, so this call relies on the
                    // caller already being on the UI thread.
                    webview.LoadUrl(deepLinkURL);
                    return;
                }
                UserAccount credential = getCredential();
                // An automatic sign-in needs both the keep-signed-in flag and a saved user name.
                if (credential.keepmeSignin && !string.IsNullOrEmpty(credential.userName))
                {
                    // Read before the login page is requested.
                    tempLastVisitedUrl = getLastVisitedUrl(activity);
                    // urlNumber 3 selects the third login URL of the build type, index 2 in
                    // GetUrl's array.
                    webview.LoadUrl(GetUrl(UrlType.Login, 3));
                    return;
                }
                LoadHomeurl(webview);
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        /// <summary>
        /// Loads the home page in the web view passed in, not in the main activity's static one.
        /// </summary>
        public void LoadHomeurl(WebView webview)
        {
            try
            {
                activity.RunOnUiThread(() =>
                {
                    webview.LoadUrl(ZalneNixHomeUrl);
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        /// <summary>
        /// Shows the offline page. Offline, the client calls this again when the offline page
        /// itself starts loading, so nothing is loaded when that page is the one on screen.
        /// </summary>
        public void LoadErrorPage(WebView webview)
        {
            try
            {
                // Both conditions must hold for the load to be skipped. If the flag is set but
                // another page is on screen, the error page is loaded again.
                if (isErrorPageShowing && errorPageHtml.Equals(webview.Url))
                {
                    return;
                }
                // Set before the load is queued; only NetworkChanged clears it.
                isErrorPageShowing = true;
                Logger.LogInfo(activity, "Loading error page");
                activity.RunOnUiThread(() =>
                {
                    webview.LoadUrl(errorPageHtml);
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        /// <summary>
        /// Offline, the error page is shown; back online with the error page showing, the last
        /// visited page is loaded again.
        /// </summary>
        public void NetworkChanged(WebView webview)
        {
            try
            {
                isNetworkChangedFirsttime = true;
                if (!isOnline)
                {
                    LoadErrorPage(webview);
                    return;
                }
                // Online with no error page showing: nothing is reloaded, and the current page
                // stays.
                if (isErrorPageShowing)
                {
                    isErrorPageShowing = false;
                    string lastVisitedUrl = getLastVisitedUrl(activity);
                    // Falls back to the home page when no last URL was ever saved, for example on
                    // a first launch that started offline.
                    if (string.IsNullOrEmpty(lastVisitedUrl))
                    {
                        lastVisitedUrl = ZalneNixHomeUrl;
                    }
                    Logger.LogInfo(activity, "Network is back, reloading :" + lastVisitedUrl);
                    activity.RunOnUiThread(() =>
                    {
                        webview.LoadUrl(lastVisitedUrl);
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        public void redirectToLoginPage()
        {
            // Goes through LoadUrl, so this always targets the main activity's web view on the UI
            // thread.
            LoadUrl(UrlDecisionHelper.GetSignInURL(ZalneNixHomeUrl));
        }

        /// <summary>
        /// The build type's URL of the given kind from the app's strings; urlNumber counts from 1
        /// and is ignored by the kinds that have one URL.
        /// </summary>
        public string GetUrl(UrlType urlType, int urlNumber)
        {
            try
            {
                int[] urlIds;
                switch (urlType)
                {
                    case UrlType.Home:
                        // Each array holds resource ids; only the id is chosen by build type, and
                        // its text is read at the end.
                        urlIds = new int[] { ByBuildType(Resource.String.qa_home_url, Resource.String.prod_home_url, Resource.String.int_home_url) };
                        break;
                    case UrlType.Login:
                        urlIds = new int[] {
                            ByBuildType(Resource.String.qa_login_url_one, Resource.String.prod_login_url_one, Resource.String.int_login_url_one),
                            ByBuildType(Resource.String.qa_login_url_two, Resource.String.prod_login_url_two, Resource.String.int_login_url_two),
                            ByBuildType(Resource.String.qa_login_url_three, Resource.String.prod_login_url_three, Resource.String.int_login_url_three) };
                        break;
                    case UrlType.MyLearning:
                        urlIds = new int[] {
                            ByBuildType(Resource.String.qa_my_learning_url_one, Resource.String.prod_my_learning_url_one, Resource.String.int_my_learning_url_one),
                            ByBuildType(Resource.String.qa_my_learning_url_two, Resource.String.prod_my_learning_url_two, Resource.String.int_my_learning_url_two),
                            ByBuildType(Resource.String.qa_my_learning_url_three, Resource.String.prod_my_learning_url_three, Resource.String.int_my_learning_url_three) };
                        break;
                    default:
                        // Any other kind gets the single demo URL, whatever the build type.
                        urlIds = new int[] { Resource.String.demo_url };
                        break;
                }
                // Kinds with one URL use index 0 whatever urlNumber is; for Login, urlNumber 3
                // gives index 2. A number outside 1 to 3 throws, and the catch below returns an
                // empty string.
                int index = urlIds.Length == 1 ? 0 : urlNumber - 1;
                return activity.GetString(urlIds[index]);
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
                // On any failure the result is an empty string, not null.
                return string.Empty;
            }
        }

        /// <summary>
        /// The learning page the SSO traffic cop page leads to: the learning site beside the
        /// portal's home, e.g. https://m.qaportal.example gives
        /// https://www2.qaportal.example/PartnerResources/Pages/Learning.aspx.
        /// </summary>
        public string LearningSSODefaultURL(string homeUrl)
        {
            return homeUrl.TrimEnd('/').Replace("://m.", "://www2.") + "/PartnerResources/Pages/Learning.aspx";
        }

        public void openUrlInAppBrowser(string url)
        {
            try
            {
                // Opens a new ZalneNixBrowserActivity on top of the current activity, with the url
                // as its "url" extra.
                Intent intent = new Intent(activity, typeof(ZalneNixBrowserActivity));
                intent.PutExtra("url", url);
                activity.StartActivity(intent);
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        public void openUrlInABrowser(string url)
        {
            try
            {
                // ActionView lets Android pick an app for the address; if no app can open it,
                // StartActivity throws, and the error is only logged.
                Intent intent = new Intent(Intent.ActionView, Uri.Parse(url));
                activity.StartActivity(intent);
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        /// <summary>
        /// Opens the dialer with the number once the phone permission is held; while it is being
        /// asked for, nothing is dialled.
        /// </summary>
        public void call(string url)
        {
            try
            {
                RuntimePermissionUtil runtimePermissionUtil = new RuntimePermissionUtil(activity);
                if (runtimePermissionUtil.RequestPhonePermissions() == AskRuntimePermission.permissionAsking)
                {
                    return;
                }
                // ActionDial opens the dialer with the number filled in; it does not place the
                // call.
                Intent intent = new Intent(Intent.ActionDial, Uri.Parse(url));
                activity.StartActivity(intent);
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        /// <summary>
        /// "Tablet" when the screen's smaller side is at least 600 dp, else "Phone".
        /// </summary>
        public string isPhoneorTablet()
        {
            try
            {
                var displayMetrics = activity.Resources.DisplayMetrics;
                // Pixels divided by density give dp. For example, 1080 x 1920 at density 3.0 gives
                // 360 dp, a Phone, and 1600 x 2560 at 2.0 gives 800 dp, a Tablet. Using the
                // smaller side means rotating the screen does not change the answer.
                float smallestWidthDp = Math.Min(displayMetrics.WidthPixels, displayMetrics.HeightPixels) / displayMetrics.Density;
                return smallestWidthDp >= 600 ? "Tablet" : "Phone";
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
                // Any failure is treated as a phone.
                return "Phone";
            }
        }
        #endregion

        #region Sign-in
        ISharedPreferences GetPreferences(Context context)
        {
            // Every key in this class lives in one private preferences file named after the app.
            return context.GetSharedPreferences(ZalneNixConstants.AppName, FileCreationMode.Private);
        }

        /// <summary>
        /// Keeps what the user typed in the login form until the login succeeds.
        /// </summary>
        public void saveTempCredential(Context context, string userName, string password, bool keepmesignedin, bool rememberme)
        {
            try
            {
                ISharedPreferencesEditor editor = GetPreferences(context).Edit();
                editor.PutString(context.GetString(Resource.String.login_username_temp), userName);
                editor.PutString(context.GetString(Resource.String.login_password_temp), password);
                editor.PutBoolean(context.GetString(Resource.String.login_keepmesignedin_temp), keepmesignedin);
                // Commit writes synchronously before returning, so a read straight afterwards sees
                // the new values.
                editor.Commit();
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        /// <summary>
        /// After a login success the credential typed last becomes the saved one.
        /// </summary>
        public void saveRealCredential(Context context)
        {
            try
            {
                ISharedPreferences preferences = GetPreferences(context);
                string userName = preferences.GetString(context.GetString(Resource.String.login_username_temp), null);
                // No typed user name means nothing was typed since the last clear, so the saved
                // credential is left as it is.
                if (string.IsNullOrEmpty(userName))
                {
                    return;
                }
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutString(context.GetString(Resource.String.login_username_real), userName);
                // The temporary entries remain after copying; only clearLoginCookieAndCredential
                // removes them.
                editor.PutString(context.GetString(Resource.String.login_password_real), preferences.GetString(context.GetString(Resource.String.login_password_temp), null));
                editor.PutBoolean(context.GetString(Resource.String.login_keepmesignedin_real), preferences.GetBoolean(context.GetString(Resource.String.login_keepmesignedin_temp), false));
                editor.Commit();
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        public UserAccount getCredential()
        {
            // Created before the try, so a failure still returns an object holding whatever was
            // read, never null.
            UserAccount credential = new UserAccount();
            try
            {
                ISharedPreferences preferences = GetPreferences(activity);
                credential.userName = preferences.GetString(activity.GetString(Resource.String.login_username_real), null);
                credential.passWord = preferences.GetString(activity.GetString(Resource.String.login_password_real), null);
                credential.keepmeSignin = preferences.GetBoolean(activity.GetString(Resource.String.login_keepmesignedin_real), false);
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
            return credential;
        }

        /// <summary>
        /// Forgets the saved and the typed credential and the saved login cookie.
        /// </summary>
        public void clearLoginCookieAndCredential()
        {
            try
            {
                ISharedPreferencesEditor editor = GetPreferences(activity).Edit();
                editor.Remove(activity.GetString(Resource.String.login_username_real));
                editor.Remove(activity.GetString(Resource.String.login_password_real));
                editor.Remove(activity.GetString(Resource.String.login_keepmesignedin_real));
                editor.Remove(activity.GetString(Resource.String.login_username_temp));
                editor.Remove(activity.GetString(Resource.String.login_password_temp));
                editor.Remove(activity.GetString(Resource.String.login_keepmesignedin_temp));
                // The cookie key depends on the build type's home host, so only the cookie saved
                // for that host is removed.
                editor.Remove(LoginCookieKey(ZalneNixHomeUrl));
                editor.Commit();
                Logger.LogInfo(activity, "Login cookie and credential cleared");
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        public void saveRememberMe(Context context, string userName, bool rememberme)
        {
            try
            {
                RememberMeEnabled rememberMeEnabled = new RememberMeEnabled { userName = userName, rememberme = rememberme };
                ISharedPreferencesEditor editor = GetPreferences(context).Edit();
                // The user name and the flag are stored together as one JSON object under a single
                // key.
                editor.PutString(context.GetString(Resource.String.rememberme), JsonConvert.SerializeObject(rememberMeEnabled));
                editor.Commit();
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        public void clearRememberMe()
        {
            try
            {
                ISharedPreferencesEditor editor = GetPreferences(activity).Edit();
                editor.Remove(activity.GetString(Resource.String.rememberme));
                editor.Commit();
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        /// <summary>
        /// Overwrites the one stored last visited URL, which NetworkChanged and LoadInitialUrl read
        /// back.
        /// </summary>
        public void setLastVisitedUrl(Context context, string url)
        {
            try
            {
                ISharedPreferencesEditor editor = GetPreferences(context).Edit();
                editor.PutString(context.GetString(Resource.String.last_visited_url), url);
                editor.Commit();
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        string getLastVisitedUrl(Context context)
        {
            // Not wrapped in a try, unlike the public readers, so its exceptions reach the
            // caller's catch.
            return GetPreferences(context).GetString(context.GetString(Resource.String.last_visited_url), null);
        }

        /// <summary>
        /// The saved login cookie is kept per host.
        /// </summary>
        string LoginCookieKey(string url)
        {
            return activity.GetString(Resource.String.login_session_key) + "_" + new System.Uri(url).Host;
        }

        /// <summary>
        /// Saves the web view's cookies of the url's host, so a later screen can restore the
        /// signed-in session.
        /// </summary>
        public void saveLoginCookie(string url)
        {
            try
            {
                // GetCookie returns every cookie for the url as one "name=value; name2=value2"
                // string.
                string cookie = CookieManager.Instance.GetCookie(url);
                // Nothing is written without cookies, so a cookie saved earlier is kept rather
                // than overwritten with an empty value.
                if (string.IsNullOrEmpty(cookie))
                {
                    return;
                }
                ISharedPreferencesEditor editor = GetPreferences(activity).Edit();
                editor.PutString(LoginCookieKey(url), cookie);
                editor.Commit();
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        /// <summary>
        /// The saved login cookie of the url's host, or null when none is saved.
        /// </summary>
        public string getLoginCookie(string url)
        {
            try
            {
                return GetPreferences(activity).GetString(LoginCookieKey(url), null);
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
                return null;
            }
        }

        public string getAllCookies(string url)
        {
            // Not wrapped in a try; this returns the raw cookie string, which may be null.
            return CookieManager.Instance.GetCookie(url);
        }

        /// <summary>
        /// Fills the login form with the saved user name and password and submits it; the values
        /// go in as JSON string literals.
        /// </summary>
        public void injectLoginCredentials()
        {
            try
            {
                UserAccount credential = getCredential();
                // A null saved value becomes the script literal null, not an empty string.
                string script = string.Format(activity.GetString(Resource.String.js_injectcredential), JsonConvert.SerializeObject(credential.userName), JsonConvert.SerializeObject(credential.passWord));
                // Goes through LoadUrl, so the script runs in the main activity's web view.
                LoadUrl(script);
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        public void showAutoLoginErrorPopup()
        {
            try
            {
                // The dialog is built and shown on the UI thread, because Android dialogs must be
                // created there.
                activity.RunOnUiThread(() =>
                {
                    AlertDialog autoLoginErrorDialog = new AlertDialog.Builder(activity).Create();
                    autoLoginErrorDialog.SetTitle(ZalneNixConstants.AppName);
                    autoLoginErrorDialog.SetMessage("We could not sign you in automatically. Please sign in again.");
                    // The button only closes the dialog; the sign-in is not retried.
                    autoLoginErrorDialog.SetButton("OK", (s, args) =>
                    {
                        autoLoginErrorDialog.Dismiss();
                    });
                    autoLoginErrorDialog.Show();
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }
        #endregion

        #region Scanning
        /// <summary>
        /// Opens the scanner for a result under the code the main activity handles: 214 PDP, 220
        /// quick order, 401/402 Oculus, else 213. Without the camera permission it is asked for
        /// under the same code first.
        /// </summary>
        public void startScanner(bool isPDP, bool isQuickOrder, int barcodeType)
        {
            try
            {
                int requestCode = 213;
                // An Oculus code becomes the request code itself, so it takes precedence over
                // isPDP and isQuickOrder.
                if (barcodeType == ZalneNixWebviewClient.BarcodeOculusScanRequestCodeSer || barcodeType == ZalneNixWebviewClient.BarcodeOculusScanRequestCodeCat)
                {
                    requestCode = barcodeType;
                }
                else if (isPDP)
                {
                    requestCode = 214;
                }
                else if (isQuickOrder)
                {
                    requestCode = 220;
                }
                RuntimePermissionUtil runtimePermissionUtil = new RuntimePermissionUtil(activity);
                if (runtimePermissionUtil.RequestCameraPermissions(requestCode) == AskRuntimePermission.permissionAsking)
                {
                    return;
                }
                Intent intent = new Intent(activity, typeof(BarcodeScannerActivity));
                // The result comes back to the activity's OnActivityResult under requestCode,
                // which tells the kinds of scan apart.
                activity.StartActivityForResult(intent, requestCode);
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        /// <summary>
        /// Hands a scanned code to the page on the UI thread: a PDP scan opens the product search,
        /// an Oculus scan fills its field, an OEM scan goes to the repair parts page's script and
        /// any other scan to the page's scan script as BarcodeFields.
        /// </summary>
        public void ProcessScan(bool isPDP, string code, Activity activity, WebView webview, bool isQuickOrder, int requestCode)
        {
            try
            {
                Logger.LogInfo(activity, "Processing scanned barcode :" + code);
                string urlToLoad;
                if (isPDP)
                {
                    // EscapeDataString percent-encodes the code, so "AB 12/3" becomes
                    // "AB%2012%2F3" and stays a single query value.
                    urlToLoad = ZalneNixHomeUrl + ZalneNixConstants.PDPLandingBarcodeURL + System.Uri.EscapeDataString(code);
                }
                else if (requestCode == ZalneNixWebviewClient.BarcodeOculusScanRequestCodeSer || requestCode == ZalneNixWebviewClient.BarcodeOculusScanRequestCodeCat)
                {
                    // The Cat code fills the Cat element; the other Oculus code, Ser, fills the
                    // Ser element.
                    string elementId = requestCode == ZalneNixWebviewClient.BarcodeOculusScanRequestCodeCat ? ZalneNixConstants.BarcodeScanOculusCatCurrID : ZalneNixConstants.BarcodeScanOculusSerCurrID;
                    // The id and the code go in as JSON strings, so quotes in a scanned code
                    // cannot end the script early. The change event lets the page react as if the
                    // value had been typed.
                    urlToLoad = "javascript:(function(){var field=document.getElementById(" + JsonConvert.SerializeObject(elementId) + ");if(field){field.value=" + JsonConvert.SerializeObject(code) + ";field.dispatchEvent(new Event('change'));}})()";
                }
                else if (IsOEM)
                {
                    // Cleared before the script is built, so one OEM request covers exactly one
                    // scan and the next scan takes the normal path.
                    IsOEM = false;
                    urlToLoad = string.Format(activity.GetString(Resource.String.js_oem_repair_parts_barcode_scanned_data_push), JsonConvert.SerializeObject(code));
                }
                else
                {
                    // The raw scan is the serial or UPC number the page looks the product up by.
                    BarcodeFields barcodeFields = new BarcodeFields
                    {
                        SerialNumber = code,
                        RefactoredData = code,
                        IsRawData = true
                    };
                    // The format receives the fields as JSON and the quick order flag as the text
                    // true or false.
                    urlToLoad = string.Format(activity.GetString(Resource.String.scan_result), JsonConvert.SerializeObject(barcodeFields), isQuickOrder ? "true" : "false");
                }
                // Every branch ends here, so the load always happens on the UI thread in the web
                // view passed in.
                activity.RunOnUiThread(() =>
                {
                    webview.LoadUrl(urlToLoad);
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        public void playBarcodeSuccessSound()
        {
            try
            {
                // MediaPlayer.Create returns null when the sound cannot be prepared; the next line
                // then throws, and the catch logs it.
                MediaPlayer player = MediaPlayer.Create(activity, Resource.Raw.beep);
                player.Completion += (sender, e) =>
                {
                    // A new player is made on every call, so each one releases its native
                    // resources once it finishes.
                    player.Release();
                };
                player.Start();
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }
        #endregion

        #region Location and push
        /// <summary>
        /// Hands the device's position to the page.
        /// </summary>
        public static void sendLocation(Activity activity, WebView webview, string latitude, string longitude)
        {
            try
            {
                // The coordinates go in as quoted JSON strings, for example "12.5" and "-3.25", or
                // as the literal null when they are missing.
                string script = "javascript:setDeviceLocation(" + JsonConvert.SerializeObject(latitude) + "," + JsonConvert.SerializeObject(longitude) + ");";
                activity.RunOnUiThread(() =>
                {
                    webview.LoadUrl(script);
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        /// <summary>
        /// Tells the page no position can be had (permission or location setting refused).
        /// </summary>
        public static void sendNoLocation(Activity activity, WebView webview)
        {
            try
            {
                activity.RunOnUiThread(() =>
                {
                    webview.LoadUrl("javascript:setNoDeviceLocation();");
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        /// <summary>
        /// With a signed-in user and a push channel, posts the device's push details to the
        /// portal's push service, off the UI thread, with a token from the same host.
        /// </summary>
        public void PublishNotificationDetailsToHybris(Context context)
        {
            try
            {
                UserAccount credential = getCredential();
                string channelId = UAirship.Shared().PushManager.ChannelId;
                // Without a user name or a channel id there is no device or user to report, so
                // nothing is sent.
                if (string.IsNullOrEmpty(credential.userName) || string.IsNullOrEmpty(channelId))
                {
                    Logger.LogInfo(context, "Push details not published: no signed-in user or no push channel");
                    return;
                }
                PushDeviceInfo pushDeviceInfo = new PushDeviceInfo
                {
                    deviceId = channelId,
                    userId = credential.userName,
                    isPushEnable = UAirship.Shared().PushManager.UserNotificationsEnabled,
                    platform = ZalneNixConstants.SystemType.Android.ToString()
                };
                // Both the token endpoint and the push endpoint are built from this one base
                // address.
                string hybrisDomain = ZalneNixConstants.Push_Hybris_Api_GeoLocationUrl;
                // Fire and forget: the method returns before the requests finish, and failures
                // inside the task are only logged.
                Task.Run(async () =>
                {
                    try
                    {
                        // The token request has no body. A non-success status throws here, before
                        // the push post is attempted.
                        HttpResponseMessage tokenResponse = await httpClient.PostAsync(hybrisDomain + ZalneNixConstants.OAuthApi, null);
                        tokenResponse.EnsureSuccessStatusCode();
                        string accessToken = (string)JObject.Parse(await tokenResponse.Content.ReadAsStringAsync())["access_token"];

                        HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, hybrisDomain + ZalneNixConstants.Push_Hybris_Api);
                        // The bearer token is set on this request only, not on the shared client,
                        // because every Helper uses that client.
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                        // The device info is sent as a UTF-8 JSON body.
                        request.Content = new StringContent(JsonConvert.SerializeObject(pushDeviceInfo), Encoding.UTF8, "application/json");
                        HttpResponseMessage response = await httpClient.SendAsync(request);
                        response.EnsureSuccessStatusCode();
                        Logger.LogInfo(context, "Push details published for " + pushDeviceInfo.userId);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(activity, ex);
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }

        /// <summary>
        /// Critical: a dialog that only offers the update; NonCritical: update or later; None:
        /// nothing. Update opens the store page in the device's browser.
        /// </summary>
        public static void CheckVersionUpdate(UpdateType updateType, Activity activity)
        {
            try
            {
                // None returns before anything is queued on the UI thread.
                if (updateType == UpdateType.None)
                {
                    return;
                }
                activity.RunOnUiThread(() =>
                {
                    AlertDialog updateDialog = new AlertDialog.Builder(activity).Create();
                    updateDialog.SetTitle("Update available");
                    if (updateType == UpdateType.Critical)
                    {
                        updateDialog.SetMessage("A new version of " + ZalneNixConstants.AppName + " is required. Please update to continue.");
                        // Not cancelable, so back presses and outside taps leave it open.
                        updateDialog.SetCancelable(false);
                    }
                    else
                    {
                        updateDialog.SetMessage("A new version of " + ZalneNixConstants.AppName + " is available.");
                    }
                    updateDialog.SetButton("Update", (s, args) =>
                    {
                        // Opens the store link through ActionView, so Android picks the app that
                        // handles it.
                        Intent intent = new Intent(Intent.ActionView, Uri.Parse(ZalneNixConstants.playstoreLink));
                        activity.StartActivity(intent);
                    });
                    // Only the non-critical dialog gets a Later button; the critical one offers
                    // Update alone.
                    if (updateType == UpdateType.NonCritical)
                    {
                        updateDialog.SetButton2("Later", (s, args) =>
                        {
                            updateDialog.Dismiss();
                        });
                    }
                    updateDialog.Show();
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(activity, ex);
            }
        }
        #endregion

        /// <summary>
        /// Picks the value (a URL or a string id) of the build type.
        /// </summary>
        static T ByBuildType<T>(T qaValue, T prodValue, T intValue)
        {
            // Any build type other than QA and INT gets the production value.
            switch (BuildConfiguration.buildType)
            {
                case BuildType.QA:
                    return qaValue;
                case BuildType.INT:
                    return intValue;
                default:
                    return prodValue;
            }
        }
    }
}
