/*
 * Checks where the app sends each link. Phone links go to the dialer once the phone permission is
 * granted, while mail links and outside sites go to their own apps. Portal resource pages open in
 * the in-app browser, and everything else loads in the main web view. Each test starts the app,
 * answers the permission prompts in the order the app raises them, and then checks the recorded
 * event lines and their order.
 */
using Stubs;
using Xunit;

namespace ZalneNix.Tests.App
{
    public class RoutingTests : DeviceTest
    {
        const string Home = "https://m.prodportal.example";

        void StartAndAllowPhone()
        {
            Start();
            Device.Allow(); // location, asked at start
            // The first phone link only raises the CALL_PHONE prompt. The second Allow grants it,
            // so later phone links dial straight away.
            Device.Open("tel:5551234");
            Device.Allow();
        }

        [Fact]
        public void Links_GoToDialerMailBrowserInAppBrowserOrStayInTheWebView()
        {
            StartAndAllowPhone();
            Assert.DoesNotContain("[intent] DIAL", Events); // nothing is dialled while the permission is asked for
            Device.Open("tel:5551234");
            Device.Open("mailto:a@b.example");
            Device.Open("https://www.linkedin.com/x");
            Device.Open(Home + "/PartnerResources/Pages/Learning.aspx");
            Assert.Equal("ZalneNixBrowserActivity", Device.TopActivity.GetType().Name);
            Assert.DoesNotContain("[webview] contents debugging on", Events); // not a debuggable build
            // home_ll closes the in-app browser. That is why the finish event comes before the
            // next page load.
            Device.Tap("home_ll");
            Device.Open(Home + "/orders/7");
            AssertInOrder("[intent] DIAL tel:5551234 (dialer)", "[intent] VIEW mailto:a@b.example (mail)",
                "[intent] VIEW https://www.linkedin.com/x (browser)", "[activity] start ZalneNixBrowserActivity",
                "[webview] load " + Home + "/PartnerResources/Pages/Learning.aspx", "[activity] finish ZalneNixBrowserActivity",
                "[webview] load " + Home + "/orders/7");
            Assert.Equal("ZalneNixMainActivity", Device.TopActivity.GetType().Name);
            Assert.Equal(Home + "/orders/7", Device.CurrentWebView.Url);
        }

        // The outside-site list names these too: the in-app browser rule comes first, whatever the case or host.
        [Theory]
        [InlineData("https://www2.prodportal.example/partnerresources/pages/LEARNING.aspx?src=1")]
        [InlineData(Home + "/Quicklaunch/BillTrust")]
        public void InAppBrowserLinks_AreNotSentToTheDeviceBrowser(string url)
        {
            Start();
            Device.Open(url);
            AssertInOrder("[activity] start ZalneNixBrowserActivity", "[webview] load " + url);
            Assert.DoesNotContain("[intent] VIEW " + url, Events);
        }

        [Fact]
        public void ARefusedPhonePermission_IsNotTakenForARefusedLocation()
        {
            Start();
            Device.Allow();
            Device.Open("tel:5551234");
            // Location was already granted just above, so this Deny answers the phone prompt. The
            // app must not take it as a refused location and report that no position is available.
            Device.Deny();
            Assert.Contains("CALL_PHONE denied", Events);
            Assert.DoesNotContain("setNoDeviceLocation", Events);
        }

        [Fact]
        public void PhoneLinks_AreDialledBeforeTheOnlineCheck()
        {
            StartAndAllowPhone();
            // With the network off, the phone link still dials: the dialer route is chosen before
            // the online check. A tel URL never reaches the web view.
            Device.SetNetwork(false);
            Device.Open("tel:5551234");
            AssertInOrder("[network] off", "[intent] DIAL tel:5551234 (dialer)");
            Assert.DoesNotContain("[webview] load tel:", Events);
        }
    }
}
