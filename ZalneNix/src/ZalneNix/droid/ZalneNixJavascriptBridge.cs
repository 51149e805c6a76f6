/*
 * Exposes native callbacks to the page in the WebView. The activity registers one instance under
 * the JavaScript name ZalneNixJavascriptBridge, and page scripts call its exported methods to pass
 * credentials, barcode switches and an iframe value, most of which end up in static Helper fields.
 * PDFs take a round trip: getBase64StringFromBlobUrl builds a javascript: URL that fetches a blob
 * inside the page, reads it as a data URL and calls back getBase64FromBlobData. That method
 * decodes the data, writes a timestamped file to the public Downloads folder and opens
 * DocViewerActivity on it. JavaScript interface methods run on a WebView background thread, so
 * work that touches the WebView or dialogs is posted with RunOnUiThread.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Webkit;
using Android.Widget;
using Android.Provider;
using Java.Interop;
using System;
using Handler = Android.OS.Handler;
using ObmeRen;
using static ObmeRen.Helper;
using Environment = Android.OS.Environment;
using File = Java.IO.File;


using Android.Media;

using System.IO;
using Android;
using Android.Support.V4.Content;

using Firebase;
using Xamarin.Essentials;
using System.Net.Http;

using Uri = Android.Net.Uri;
using Android.Net.Http;
using Android.Views;
using Android.Graphics;
using Android.Locations;
using System.Linq;
using Newtonsoft.Json;

namespace ZalneNix.droid
{
    public class ZalneNixJavascriptBridge : Java.Lang.Object
    {

        /// <summary>
        /// The activity passes this same Helper instance to its web view client, so credential and
        /// URL calls made here act on shared state.
        /// </summary>
        Helper _helper;

        private WebView webView;
        private Activity context;
        private IWebviewclientToActivity _IwebviewclientToActivity;
        /// <summary>
        /// Static, so all bridge instances share them. convertBase64StringToPdfAndStoreIt writes
        /// the file name and redirectToPDFScreen forwards both values to the viewer.
        /// </summary>
        static string _fileDownloadedNameAndExtension, _fileToDownload;
        /// <summary>
        /// The activity passes itself both as the context and as the IWebviewclientToActivity
        /// callback.
        /// </summary>
        public ZalneNixJavascriptBridge(Activity context, WebView webView, Helper helper, IWebviewclientToActivity intwebactivity)
        {
            this.context = context;
            _helper = helper;
            this.webView = webView;
            _IwebviewclientToActivity = intwebactivity;


        }

        /// <summary>
        /// JNI constructor that Java.Lang.Object subclasses need so the runtime can wrap an
        /// existing Java peer; it leaves every field null.
        /// </summary>
        public ZalneNixJavascriptBridge(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// A pending auto-login error takes priority: the flag is consumed, so nothing is injected
        /// this time but the next call proceeds normally.
        /// </summary>
        [Android.Webkit.JavascriptInterface]
        [Export("InjectCredentials")]
        public void InjectCredentials(bool isValid)
        {



            // Helper calls here drive the WebView and show popups, so they must run on the UI
            // thread rather than the bridge thread.
            context.RunOnUiThread(() =>
            {
                //check for auto login error
                if (Helper.isAutoLoginError)
                {
                    Logger.LogInfo(context, "During auto Login error was occurred. So not trying to injecting credentials.");

                    Helper.isAutoLoginError = false;
                }
                else
                {
                    // The stored credential is read first, whatever the value of isValid.
                    _helper.getCredential();

                    if (isValid)
                    {
                        Logger.LogInfo(context, "KeepmeSignedIn is enabled. So Injecting credentials");
                        _helper.injectLoginCredentials();
                        Helper.isLoginInjected = true;
                    }
                    else
                    {
                        Logger.LogInfo(context, "KeepmeSignedIn is disabled. So showing autologin error popup");
                        // The callback may be null. Showing the WebView first hides the logging-in
                        // layout, so the popup does not appear over that screen.
                        if (_IwebviewclientToActivity != null)
                        {
                            _IwebviewclientToActivity.showWebview();
                        }
                        _helper.showAutoLoginErrorPopup();
                    }
                }
            });


        }
        [Android.Webkit.JavascriptInterface]
        [Export("TryMobileSite")]
        public void TryMobileSite()
        {
            // Loading a URL must happen on the UI thread, so the reload is posted there.
            context.RunOnUiThread(() =>
            {
                _helper.LoadHomeurl(webView);

            });
        }

        /// <summary>
        /// Runs directly on the bridge thread. The remembered username is stored or cleared
        /// depending on rememberme, and the temporary credential is saved in both cases.
        /// </summary>
        [Android.Webkit.JavascriptInterface]
        [Export("SaveCredential")]
        public void SaveCredential(string username, string password, bool keepmesignedin, bool rememberme)
        {
            if (rememberme)
            {
                _helper.saveRememberMe(context, username, rememberme);
            }
            else
            {
                _helper.clearRememberMe();
            }
            _helper.saveTempCredential(context, username, password, keepmesignedin, rememberme);
        }

        [Android.Webkit.JavascriptInterface]
        [Export("SaveBarcodeSwitchValue")]
        public void SaveBarcodeSwitchValue(string barcodevalue)
        {
            // Null or empty input leaves the existing Helper.isEvsanix value unchanged.
            if (string.IsNullOrEmpty(barcodevalue))
            {
                return;
            }


            // The comparison is case-insensitive, so "ON" or "On" set the flag; any other
            // non-empty value, such as "off" or "yes", clears it.
            if (barcodevalue.ToLower().Equals("on"))
            {

                Helper.isEvsanix = true;
                Logger.LogInfo(context, "Barcode Swith is On");
            }

            else
            {

                Helper.isEvsanix = false;
                Logger.LogInfo(context, "Barcode Switch is Off");

            }
        }
        [Android.Webkit.JavascriptInterface]
        [Export("SaveBarcodeServiceValue")]
        public void SaveBarcodeServiceValue(string barcodevalue)
        {
            // Same rules as SaveBarcodeSwitchValue, but this method sets Helper.isBarcodeService.
            if (string.IsNullOrEmpty(barcodevalue))
            {

                return;
            }
            if (barcodevalue.ToLower().Equals("on"))
            {

                Helper.isBarcodeService = true;
                Logger.LogInfo(context, "Barcode Service is On");
            }

            else
            {

                Helper.isBarcodeService = false;
                Logger.LogInfo(context, "Barcode Service is Off");
            }

        }

        [Android.Webkit.JavascriptInterface]
        [Export("SaveIframeName")]
        public void SaveIframeName(string iframeName)
        {
            // An empty value keeps the previous Helper.iframeUrl, so the page can only replace it,
            // never clear it.
            if (string.IsNullOrEmpty(iframeName))
            {

                return;
            }
            Helper.iframeUrl = iframeName;


        }




        /// <summary>
        /// Method to covert Blob URl to base64 String
        /// </summary>
        /// <param name="base64Data"></param>
        [Android.Webkit.JavascriptInterface]
        [Export("getBase64FromBlobData")]
        public void getBase64FromBlobData(string base64Data)
        {
            // Receives the FileReader data URL from the script built by
            // getBase64StringFromBlobUrl.
            convertBase64StringToPdfAndStoreIt(base64Data);

        }

        /// <summary>
        /// Javascript to convert Blob URL to base64 String
        /// </summary>
        /// <param name="blobUrl"></param>
        public static String getBase64StringFromBlobUrl(String blobUrl)
        {
            // Any URL that is not a blob gets a script that only logs to the console, so callers
            // can load the result without checking it first.
            if (blobUrl.StartsWith("blob"))
            {
                // The script runs inside the page, which can read its own blob URL. It requests
                // the blob, reads it as a data URL of the form data:application/pdf;base64,... and
                // passes that string back through the bridge name that the activity registered.
                return "javascript:var xhr = new XMLHttpRequest();" +
                "xhr.open('GET','" + blobUrl + "', true);" +
                "xhr.setRequestHeader('Content-type','application/pdf');" +
                "xhr.responseType = 'blob';" +
                "xhr.onload = function(e) {" +
                "    if (this.status == 200) {" +
                "        var blobPdf = this.response;" +
                "        var reader = new FileReader();" +
                "        reader.readAsDataURL(blobPdf);" +
                "        reader.onloadend = function() {" +
                "            base64data = reader.result;" +
                "            ZalneNixJavascriptBridge.getBase64FromBlobData(base64data);" +
                "        }" +
                "    }" +
                "};" +
                "xhr.send();";
            }

            //this will log if its not a blob url
            return "javascript: console.log('It is not a Blob URL');";
        }



        /// <summary>
        /// Converts base64 string and stores it in downloads dir
        /// </summary>
        private void convertBase64StringToPdfAndStoreIt(String base64PDf)
        {
            // Only PDF data URLs are handled; any other input is dropped without a message.
            if (base64PDf.StartsWith("data:application/pdf"))
            {
                // The yyyyMMdd_HHmmss stamp separates saves made in different seconds. Two saves
                // within the same second get the same name, and the second write overwrites the
                // first because append is false.
                System.String time = System.DateTime.Now.ToString("yyyyMMdd_HHmmss");

                _fileDownloadedNameAndExtension = "/PeltaLio_Servicenow" + time + "_.pdf";
                    File file = new File(Environment.GetExternalStoragePublicDirectory(Environment.DirectoryDownloads) + _fileDownloadedNameAndExtension);
                    // The data URL prefix is stripped so only the base64 payload is decoded.
                    // FromBase64String throws on malformed input, and nothing here catches that.
                    var pdfAsBytes = System.Convert.FromBase64String(base64PDf.Replace("data:application/pdf;base64,", ""));
                     
                    RuntimePermissionUtil runtimePermissionUtil = new RuntimePermissionUtil(context);
                    var storagePermission = runtimePermissionUtil.RequestStoragePermissions();
                    // The write is skipped only while the permission request is still being asked.
                    if (storagePermission != AskRuntimePermission.permissionAsking)
                    {
                        var os = new Java.IO.FileOutputStream(file, false);
                        os.Write(pdfAsBytes);
                        os.Flush();
                        os.Close();
                    }

                    // The existence check runs after the write, so the viewer opens only when a
                    // file is actually at that path.
                    if (file.Exists() && file.ToString().Contains("pdf"))
                    {
                        redirectToPDFScreen(file.ToString());
                    }

            }


        }
        private void redirectToPDFScreen(string filePath)
        {
            try
            {
                // Any failure to build or start the viewer intent is logged instead of propagating
                // to the bridge thread.
                Intent intentNew = new Intent(context, typeof(DocViewerActivity));
                intentNew.PutExtra("url", filePath);
                intentNew.PutExtra("filename", _fileDownloadedNameAndExtension);
                intentNew.PutExtra("link", _fileToDownload);
                intentNew.PutExtra("isFromServiceNow", true);
                context.StartActivity(intentNew);
            }
            catch (Exception ex)
            {
                Logger.LogException(context, ex);
            }

        }

    }


}
