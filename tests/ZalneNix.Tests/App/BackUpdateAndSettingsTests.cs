/*
 * Drives the app through a simulated device to check the update prompt, the Back button and the
 * settings a page saves through the script bridge. Each test calls Start first, then feeds script
 * answers, page loads, taps and bridge calls to Device, and asserts on Device.Log, Events and the
 * current web view's URL. The update tests answer mobile_update_flags() with a pipe-separated
 * string of six fields. The Back tests build a history and check where Back lands. The settings
 * tests read three Helper values joined by Settings.
 */
using System.Linq;
using ObmeRen;
using Stubs;
using Xunit;

namespace ZalneNix.Tests.App
{
    public class BackUpdateAndSettingsTests : DeviceTest
    {
        const string Home = "https://m.prodportal.example";
        /// <summary>
        /// The store intent is expected in the log only when an update dialog was shown and its
        /// Update button tapped.
        /// </summary>
        const string Store = "[intent] VIEW https://play.google.com/store/apps/details?id=com.sytanix.TelriRa&hl=en (store)";

        /// <summary>
        /// The cases show that the first field turns the offer on or off even when the second is
        /// on. The second field turns a required update, with only an Update button, into an
        /// optional one with Update and Later.
        /// </summary>
        [Theory]
        [InlineData("on|on|99.0.0|a|b|c", "is required. Please update to continue. [Update]")]
        [InlineData("on|off|99.0.0|a|b|c", "is available. [Update] [Later]")]
        [InlineData("off|on|99.0.0|a|b|c", null)]
        public void UpdateFlags_OfferTheUpdateOfTheirType(string flags, string dialog)
        {
            Start();
            Device.Answer("mobile_update_flags()", "\"" + flags + "\"");
            Device.Open(Home + "/p");
            // When no dialog is shown there is nothing to tap, so the store intent must stay
            // absent.
            Device.TapDialog("Update");
            // Only the first log line starting with "[dialog] Update" is compared, so a null case
            // expects no such dialog at all.
            Assert.Equal(dialog == null ? null : "[dialog] Update available: A new version of ZalneNix " + dialog,
                Device.Log.FirstOrDefault(l => l.StartsWith("[dialog] Update")));
            Assert.Equal(dialog != null, Device.Log.Contains(Store));
        }

        [Fact]
        public void UpdateFlags_AreAskedAfterEachPageUntilTheyCome()
        {
            Start();
            Device.Open(Home + "/a"); // the page returns nothing
            Device.Answer("mobile_update_flags()", "\"on|on|1|a\""); // not six fields: no update, but flags came
            Device.Open(Home + "/b");
            Device.Open(Home + "/c");
            // Each of the three page loads runs the query exactly once, and the four-field answer
            // raises no dialog of any kind.
            Assert.Equal(3, Device.Log.Count(l => l == "[script] mobile_update_flags()"));
            Assert.DoesNotContain("[dialog]", Events);
        }

        [Fact]
        public void Back_ReturnsToTheLastRealPageAndClosesAFullScreenVideo()
        {
            Start();
            Device.Allow();
            Device.Open(Home + "/a");
            // Back from /b must land on /a, so /login is dropped from the history like the other
            // sign-in pages.
            Device.Open(Home + "/login");
            Device.Open(Home + "/b");
            Device.Back();
            AssertInOrder("[webview] load " + Home + "/b", "[webview] load " + Home + "/a");
            Assert.Equal(Home + "/a", Device.CurrentWebView.Url);
            // Entering full screen alone must not end it.
            Device.FullScreen();
            Assert.DoesNotContain("[page] full screen ended", Events);
            // With a video in full screen, Back first hides the custom view container and shows
            // the main frame again before full screen is reported as ended, rather than
            // navigating.
            Device.Back();
            AssertInOrder("[view] customViewContainer visible", "[view] layoutMainFrame visible", "[view] customViewContainer gone", "[page] full screen ended");
        }

        [Theory]
        [InlineData(Home + "/signin")]
        [InlineData(Home + "/j_spring_security_check")]
        [InlineData(Home + "/mypolicy")]
        public void Back_SkipsSignInPages(string skipped)
        {
            Start();
            Device.Open(Home + "/a");
            Device.Open(skipped);
            Device.Open(Home + "/b");
            Device.Back();
            Assert.Equal(Home + "/a", Device.CurrentWebView.Url);
        }

        // Offline, links load as they are (the error page shows): back skips the error page, document and scan.
        [Fact]
        public void Back_SkipsTheErrorPageDocumentsAndScansLoadedOffline()
        {
            Start();
            Device.Open(Home + "/a");
            Device.SetNetwork(false);
            Device.Open("http://127.0.0.1:9/docs/manual.pdf");
            Device.Open("scan:");
            Device.SetNetwork(true);
            Device.Open(Home + "/b");
            Device.Back();
            Assert.Equal(Home + "/a", Device.CurrentWebView.Url);
        }

        [Fact]
        public void PageSettings_AreKeptAndTryMobileSiteReloadsHome()
        {
            Start();
            Device.Open(Home + "/a");
            // "on" gives True. The service value is set on and then off, so the later call wins.
            // The result is "True|False|x".
            Device.Js("SaveBarcodeSwitchValue", "on");
            Device.Js("SaveBarcodeServiceValue", "on");
            Device.Js("SaveBarcodeServiceValue", "off");
            Device.Js("SaveIframeName", "x");
            // TryMobileSite loads Home again after /a while the saved settings stay as they are.
            Device.Js("TryMobileSite");
            Assert.Equal("True|False|x", Settings);
            AssertInOrder("[webview] load " + Home + "/a", "[webview] load " + Home);
            Assert.Equal(Home, Device.CurrentWebView.Url);
        }

        /// <summary>
        /// Each value is set to "ON" and then to "". The empty second call changes nothing, so only
        /// the targeted field differs from its default of False or empty.
        /// </summary>
        [Theory]
        [InlineData("SaveBarcodeSwitchValue", "True|False|")]
        [InlineData("SaveBarcodeServiceValue", "False|True|")]
        [InlineData("SaveIframeName", "False|False|ON")]
        public void PageSettings_IgnoreEmptyValues(string method, string expected)
        {
            Start();
            Device.Js(method, "ON");
            Device.Js(method, "");
            Assert.Equal(expected, Settings);
        }

        static string Settings => Helper.isEvsanix + "|" + Helper.isBarcodeService + "|" + Helper.iframeUrl;
    }
}
