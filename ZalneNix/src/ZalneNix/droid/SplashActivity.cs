/*
 * Serves as the launcher splash screen and as the entry point for troubleshoot deep links.
 * OnCreate runs the whole flow in one pass: it drops a duplicate plain launch, sets up Firebase
 * and the analytics helper, and records a "Splash" page view. It then reads the incoming link and
 * rewrites an http www host to the https m host for the current build type. Finally it forwards
 * the link to ZalneNixMainActivity under the "deeplinkurl" extra and finishes itself.
 */
using ObmeRen;
using System;

using Firebase;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Webkit;
using Android.Widget;
using Java.Interop;
using Android.Views;
using Android.App;

using Uri = Android.Net.Uri;

namespace ZalneNix.droid
{
    // These twelve filters cover http and https on the www and m hosts of the int, qa and prod
    // portals, all limited to the troubleshoot path prefix, so any of those browsable links opens
    // this activity.
    [IntentFilter(new[] { Intent.ActionView },
              DataScheme = "http",
              DataHost = "www.portal-int.example",
              DataPathPrefix = "/service/dashboard/troubleshoot/",
              Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [IntentFilter(new[] { Intent.ActionView },
                   DataScheme = "https",
                   DataHost = "www.portal-int.example",
                   DataPathPrefix = "/service/dashboard/troubleshoot/",
                   Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [IntentFilter(new[] { Intent.ActionView },
              DataScheme = "http",
              DataHost = "m.portal-int.example",
              DataPathPrefix = "/service/dashboard/troubleshoot/",
              Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [IntentFilter(new[] { Intent.ActionView },
                   DataScheme = "https",
                   DataHost = "m.portal-int.example",
                   DataPathPrefix = "/service/dashboard/troubleshoot/",
                   Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [IntentFilter(new[] { Intent.ActionView },
              DataScheme = "http",
              DataHost = "www.portal-qa.example",
              DataPathPrefix = "/service/dashboard/troubleshoot/",
              Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [IntentFilter(new[] { Intent.ActionView },
                   DataScheme = "https",
                   DataHost = "www.portal-qa.example",
                   DataPathPrefix = "/service/dashboard/troubleshoot/",
                   Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [IntentFilter(new[] { Intent.ActionView },
              DataScheme = "http",
              DataHost = "m.portal-qa.example",
              DataPathPrefix = "/service/dashboard/troubleshoot/",
              Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [IntentFilter(new[] { Intent.ActionView },
                   DataScheme = "https",
                   DataHost = "m.portal-qa.example",
                   DataPathPrefix = "/service/dashboard/troubleshoot/",
                   Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [IntentFilter(new[] { Intent.ActionView },
              DataScheme = "http",
              DataHost = "www.portal-prod.example",
              DataPathPrefix = "/service/dashboard/troubleshoot/",
              Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [IntentFilter(new[] { Intent.ActionView },
                   DataScheme = "https",
                   DataHost = "www.portal-prod.example",
                   DataPathPrefix = "/service/dashboard/troubleshoot/",
                   Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [IntentFilter(new[] { Intent.ActionView },
              DataScheme = "http",
              DataHost = "m.portal-prod.example",
              DataPathPrefix = "/service/dashboard/troubleshoot/",
              Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [IntentFilter(new[] { Intent.ActionView },
                   DataScheme = "https",
                   DataHost = "m.portal-prod.example",
                   DataPathPrefix = "/service/dashboard/troubleshoot/",
                   Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true)]


    public class SplashActivity : Activity
    {
        // The shared helper instance is fetched when the activity is constructed, but it is only
        // initialized inside OnCreate, before the first tracking call.
        GoogleAnalyticsHelper GAhelper = GoogleAnalyticsHelper.GetInstance();
        // Holds the link as text; on a launcher start Intent.Data is null and Convert.ToString
        // turns that into an empty string.
        private string deepLinkURL;
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);

            // When this activity is not the root of its task, a start with no link data finishes
            // at once and does nothing else, while a start carrying a link continues through the
            // normal flow.
            if (!IsTaskRoot)
            {
                if (string.IsNullOrWhiteSpace(Convert.ToString(Intent?.Data)))
                {
                    Finish();//We finish the first activity which was created
                    return;
                }

            }
            // Both window changes are made before any content is set, which RequestFeature
            // requires.
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.RequestFeature(WindowFeatures.NoTitle);

            // Firebase is started with the application context first, then the helper is
            // initialized with this activity, and only then is the page tracked.
            Firebase.FirebaseApp.InitializeApp(Android.App.Application.Context);
            GAhelper.Initialize(this);
            GAhelper.Track_App_Page("Splash");
            deepLinkURL = Convert.ToString(Intent?.Data);

            var intent = new Intent(this, typeof(ZalneNixMainActivity));
            if (deepLinkURL.Contains("/service/dashboard/"))
            {
                switch (BuildConfiguration.buildType)
                {
                    case BuildType.INT:
                        deepLinkURL = deepLinkURL.Replace("http://www.portal-int.example", "https://m.portal-int.example");
                        break;
                    case BuildType.PROD:
                        deepLinkURL = deepLinkURL.Replace("http://www.portal-prod.example", "https://m.portal-prod.example");
                        break;
                    case BuildType.QA:
                        deepLinkURL = deepLinkURL.Replace("http://www.portal-qa.example", "https://m.portal-qa.example");
                        break;

                }
            }
            // The extra is always set, so on a plain launch the main activity receives an empty
            // string rather than a missing value.
            intent.PutExtra("deeplinkurl", deepLinkURL);

            this.StartActivity(intent);
            // Finishing right after StartActivity keeps the splash screen off the back stack; the
            // log call below still runs because Finish does not end the method.
            Finish();
            Logger.LogInfo(this, "Spash");

        }

    }
}
