/*
 * Checks what the app does when the network is lost or a page fails, and its push registration. It
 * reuses Home and SignIn from SignInTests. Most asserts look at what During yields for a single
 * step. The push test runs a local server on a background thread that answers every request with
 * an access token and queues the URL, Authorization header and body. Posts then waits until enough
 * push posts have come.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Stubs;
using Xunit;
using ZalneNix.Shared;
using static ZalneNix.Tests.App.SignInTests;

namespace ZalneNix.Tests.App
{
    public class OfflineAndPushTests : DeviceTest
    {
        const string ErrorPage = "[webview] load file:///android_asset/error.html";

        [Fact]
        public void Offline_ShowsTheErrorPageAndBackOnlineReloadsTheLastPage()
        {
            Start();
            Device.Open(Home + "/dashboard");
            // Losing the network on a shown page brings up the error page, and so does opening a
            // page while offline.
            Assert.Contains(ErrorPage, During(() => Device.SetNetwork(false)));
            Assert.Contains(ErrorPage, During(() => Device.Open(Home + "/orders")));
            // Back online, the first load is /orders, the last page asked for, not /dashboard.
            Assert.Equal("[webview] load " + Home + "/orders", FirstLoad(During(() => Device.SetNetwork(true))));
            // Under another screen the main one hears of the network once it is back on top.
            Device.Open(Home + "/PartnerResources/Pages/Learning.aspx");
            Assert.DoesNotContain(ErrorPage, During(() => Device.SetNetwork(false)));
            Assert.Contains(ErrorPage, During(() => Device.Tap("home_ll")));
        }

        [Fact]
        public void OfflineDuringAutoSignIn_ShowsTheNoInternetViewWhoseRetryWaitsForTheNetwork()
        {
            // Signing in and starting again puts the app into automatic sign-in.
            Start();
            SignIn();
            Start();
            Device.SetNetwork(false);
            AssertInOrder("[network] off", "text: No internet connection.", "[view] retryButton text: Retry");
            // Retry while still offline only shows a toast and does not load anything.
            Assert.Contains("[toast] No internet connection.", During(() => Device.Tap("retryButton")));
            Device.SetNetwork(true);
            // The network coming back is enough to load /login and resume the sign-in.
            AssertInOrder("[network] on", "[webview] load " + Home + "/login", "text: Signing you in...");
        }

        /// <summary>
        /// A timeout shows the error page normally, but during automatic sign-in it shows the
        /// notice instead.
        /// </summary>
        [Theory]
        [InlineData(false, "net::ERR_INTERNET_DISCONNECTED", ErrorPage)]
        [InlineData(false, "net::ERR_TIMED_OUT", ErrorPage)]
        [InlineData(true, "net::ERR_TIMED_OUT", "text: We could not sign you in. Tap Resume")]
        public void APageError_ShowsTheErrorPageOrDuringAutoSignInTheTwoMinuteNotice(bool autoSignIn, string description, string shown)
        {
            Start();
            if (autoSignIn)
            {
                SignIn();
                Start();
            }
            Assert.Contains(shown, During(() => Device.Error(description)));
        }

        [Fact]
        public void Push_TakesOffAtStartAndPublishesTheChannelAfterSignInAndOnResume()
        {
            var requests = new ConcurrentQueue<(string Url, string Auth, string Body)>();
            var listener = LocalServer.Start(out string host);
            // The loop ends only when GetContext throws after the listener is closed. IsBackground
            // keeps this thread from holding the test process open.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        requests.Enqueue((context.Request.RawUrl, context.Request.Headers["Authorization"], new StreamReader(context.Request.InputStream).ReadToEnd()));
                        var body = System.Text.Encoding.UTF8.GetBytes("{\"access_token\":\"tok\"}");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (System.Exception) // the listener is closed
                {
                }
            }) { IsBackground = true }.Start();
            try
            {
                Start();
                // Push starts at app start, before any sign-in. Notifications are enabled and the
                // notification factory is set up in that order.
                AssertInOrder("[push] took off, channel ", "[push] user notifications enabled",
                    "[push] notification factory small icon notification_icon, large icon logo, color #FFC9001C");
                // The channel id is the last space-separated word of the first "took off" line,
                // and the posted deviceId must equal it.
                string channel = Device.Log.First(l => l.StartsWith("[push] took off")).Split(' ').Last();
                // Pointing this constant at the local host sends the token and push requests to
                // the listener above.
                ZalneNixConstants.Push_Hybris_Api_GeoLocationUrl = host;
                SignIn();
                int afterSignIn = Posts(requests, 1).Length;
                Device.Open(Home + "/PartnerResources/Pages/Learning.aspx");
                // Returning to the main screen counts as a resume and must post the push details
                // again.
                Device.Tap("home_ll");
                var posts = Posts(requests, afterSignIn + 1);
                // The first request is the token request, and every push post must carry the token
                // it returned.
                Assert.Equal(ZalneNixConstants.OAuthApi, requests.First().Url);
                Assert.All(posts, p => Assert.Equal("Bearer tok", p.Auth));
                var info = new JObject { ["deviceId"] = channel, ["userId"] = "ann", ["isPushEnable"] = true, ["platform"] = "Android" };
                Assert.True(JToken.DeepEquals(info, JObject.Parse(posts.Last().Body)), posts.Last().Body);
            }
            finally
            {
                listener.Close();
            }
        }

        /// <summary>The posts of push details, once at least that many have come (within 10 s).</summary>
        static (string Url, string Auth, string Body)[] Posts(ConcurrentQueue<(string Url, string Auth, string Body)> requests, int count)
        {
            for (int i = 0; i < 100 && requests.Count(r => r.Url == ZalneNixConstants.Push_Hybris_Api) < count; i++)
                Thread.Sleep(100);
            var posts = requests.Where(r => r.Url == ZalneNixConstants.Push_Hybris_Api).ToArray();
            Assert.True(posts.Length >= count, posts.Length + " posts");
            return posts;
        }
    }
}
