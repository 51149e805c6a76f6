/*
 * Checks the start-up sequence: the splash screen, then the main activity loading the home page
 * and asking the page for the update flags. It also checks that a deep link replaces the home page
 * with the matching page on the mobile host.
 */
using Stubs;
using Xunit;

namespace ZalneNix.Tests.App
{
    public class StartTests : DeviceTest
    {
        const string Home = "https://m.prodportal.example";

        [Fact]
        public void Start_ShowsTheSplashThenLoadsTheHomePageAndAsksForTheUpdateFlags()
        {
            Start();
            AssertInOrder("[activity] start SplashActivity", "content=[Splash]", "[activity] start ZalneNixMainActivity",
                "[webview] load " + Home, "[script] mobile_update_flags()");
            Assert.Contains("[activity] finish SplashActivity", Events); // back on the main screen leaves the app
            Assert.DoesNotContain("[app] no activity left", Events);
            // Only the end of the user agent is checked, so the text before the suffix may vary.
            Assert.EndsWith(";TelriRa_Mobile_for_Android_Phone", Device.CurrentWebView.Settings.UserAgentString);
        }

        [Theory]
        [InlineData("http://www.portal-prod.example/service/dashboard/troubleshoot/42", "[webview] load https://m.portal-prod.example/service/dashboard/troubleshoot/42")]
        [InlineData("https://m.portal-qa.example/service/dashboard/troubleshoot/7", "[webview] load https://m.portal-qa.example/service/dashboard/troubleshoot/7")]
        public void DeepLink_OpensTheAppAtTheMobilePage(string link, string load)
        {
            // An http link on the www host is rewritten to the m host over https. A link already
            // on an m host of another environment loads unchanged.
            Start(link);
            AssertInOrder("[activity] start SplashActivity", "[activity] start ZalneNixMainActivity", load);
            // The home page itself is never loaded. The trailing newline stops longer URLs on that
            // host from matching.
            Assert.DoesNotContain("[webview] load " + Home + "\n", Events + "\n");
        }

    }
}
