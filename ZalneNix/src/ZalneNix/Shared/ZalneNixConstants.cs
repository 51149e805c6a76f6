/*
 * Holds app-wide fixed values: user-agent names, environment home URLs, network reachability bit
 * flags, the URL keys and redirect choices that UrlDecisionHelper works with, logging system
 * types, push endpoint paths, store links and share-message templates. Most members are constants,
 * but a few are static fields or a settable property that can change at runtime.
 */
namespace ZalneNix.Shared
{
    public static class ZalneNixConstants
    {
            public const string AppName = "ZalneNix";
            public const string AndroidUserAgent = "TelriRa_Mobile_for_Android";

            /// <summary>
            /// TelriRa Int Home page URL
            /// </summary>
            public const string TelriRaIntHomePage = "https://m.staging.example";
            /// <summary>
            /// TelriRa Prod Home page URL
            /// </summary>
            public const string TelriRaProdHomePage = "https://m.prodportal.example";
            /// <summary>
            /// TelriRa Qa Home page URL
            /// </summary>
            public const string TelriRaQaHomePage = "https://m.qaportal.example";
            /// <summary>
            /// ZalneNix QaLearningPage URL
            /// </summary>
            public const string ZalneNixQALearningPage = "https://www2.qaportal.example/PartnerResources/Pages/Learning.aspx";

            public const string IosUserAgent = "TelriRa_Mobile_for_IOS";

            /// <summary>
            /// Bit values meant to be combined with |. ConnectionOnTraffic and ConnectionAutomatic
            /// share 8 and compare equal. Without a [Flags] attribute, ToString of a combination
            /// such as 2 | 4 prints 6 instead of member names.
            /// </summary>
            public enum NetworkReachabilityFlags
            {
                TransientConnection = 1,
                Reachable = 2,
                ConnectionRequired = 4,
                ConnectionOnTraffic = 8,
                ConnectionAutomatic = 8,
                InterventionRequired = 16,
                ConnectionOnDemand = 32,
                IsLocalAddress = 1 << 16,
                IsDirect = 1 << 17,
                IsWWAN = 1 << 18
            }

            /// <summary>
            /// Ends with '=' so a scanned serial or UPC number can be appended directly as the
            /// query value.
            /// </summary>
            public const string PDPLandingBarcodeURL = "/search/?serialORUpcNumber=";

            /// <summary>
            /// WhatToDoWithUrl looks for these same texts to return scan. It matches "scan:"
            /// case-sensitively and the other two in any case.
            /// </summary>
            public const string PDPLandingResponseKey = "scansn_pdp:";

            public const string BarcodeScanResponseKey = "scan:";

            public const string OculusBarcodeResponseKey = "scanocs_";

            /// <summary>
            /// These are static rather than const, so the element IDs can be reassigned at runtime.
            /// </summary>
            public static string BarcodeScanOculusSerCurrID = "edit-lead_installed-equipment-serial0";

            public static string BarcodeScanOculusCatCurrID = "edit-lead_installed-equipment-catalog0";

            /// <summary>
            /// These are the values returned by UrlDecisionHelper.WhatToDoWithUrl; the explicit
            /// numbers keep casts to and from int stable.
            /// </summary>
            public enum UrlRedirectTo
            {
                 RedirectURL = 0,
                 scan = 1,
                 DocViewer = 2,
                 DeviceBrowser = 3,
                 PassOnThrough = 4,
            }

            /// <summary>
            /// Tags log entries; DownloadHelper always passes Ios.
            /// </summary>
            public enum SystemType
            {
                 Ios = 1,
                 Android = 2,
                 Windows = 3,
            }

            private static string _push_hybris_geolocation;
            public static string Push_Hybris_Api_GeoLocationUrl
            {
                get
                {
                    // A null or empty value falls back to the default on the next read, whether it
                    // was never set or set that way. So setting "" restores the default.
                    if (string.IsNullOrEmpty(_push_hybris_geolocation))
                    {
                        _push_hybris_geolocation = "https://m.localportal.example:9002";
                    }
                    return _push_hybris_geolocation;
                }
                set
                {
                    _push_hybris_geolocation = value;
                }
            }
            public const string Push_Hybris_Api = "/lennoxrestwebservices/v2/lennoxpro/pushservice/update-device";

            public const string Update_Notification_Hybris_Api = "/rest/v2/lennoxpro/pushservice/update-notification";

            public const string OAuthApi = "/lennoxrestwebservices/oauth/token?client_id=YOUR_CLIENT_ID&client_secret=YOUR_CLIENT_SECRET&grant_type=password&username=oauthuser@mail.example&password=YOUR_PASSWORD";

            public const string appstoreLink = "https://itunes.apple.com/us/app/zalnenix/id870321742?ls=1&mt=8";
            public const string playstoreLink = "https://play.google.com/store/apps/details?id=com.sytanix.TelriRa&hl=en";

            public static string messageSubject = "Document From ZalneNix";
            /// <summary>
            /// A composite format string that uses {0} twice: string.Format(messagebody, "X") gives
            /// &lt;p&gt;&lt;a href="X"&gt;X&lt;/a&gt;&lt;/p&gt;. The argument is inserted without
            /// HTML encoding.
            /// </summary>
            public static string messagebody = "<p><a href=\"{0}\">{0}</a></p>";

        }
}
