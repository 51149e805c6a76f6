/*
 * Covers the saved sign-in. A page call saves the user name, password, keep-signed-in flag and
 * session cookie into the app's shared preferences. The next start then loads the login page,
 * shows a Signing you in notice and injects the saved credentials. SignIn plays the page's part of
 * a sign-in, During captures the log lines that one step adds, and FirstLoad picks the first page
 * load among them. The tests use these helpers for timeouts, a refused injection, a failed sign-in
 * and the pages that restart the sign-in.
 */
using System.IO;
using System.Linq;
using Stubs;
using Xunit;

namespace ZalneNix.Tests.App
{
    public class SignInTests : DeviceTest
    {
        internal const string Home = "https://m.prodportal.example";

        /// <summary>
        /// The file is read fresh on every use, so each assertion sees it as it stands after the
        /// step before.
        /// </summary>
        string Prefs => File.ReadAllText(Path.Combine(DataDir, "data", "com.sytanix.TelriRa", "shared_prefs", "ZalneNix.xml"));

        /// <summary>The user signs in (keep signed in as given), then opens the page.</summary>
        internal static void SignIn(string keep = "true", string page = Home + "/dashboard")
        {
            // The arguments are user name, password, keep-signed-in and a last flag passed as
            // true. The cookie set next is what is stored as the session.
            Device.Js("SaveCredential", "ann", "secret", keep, "true");
            Device.Cookie(Home, "SESSION=1");
            Device.Open(Home + "/login-success");
            Device.Open(page);
        }

        /// <summary>The event lines the work adds.</summary>
        internal static string During(System.Action work)
        {
            // Entries before this index belong to earlier steps. Skip drops them, so the result
            // holds only what work added, one line per entry.
            int at = Device.Log.Count;
            work();
            return string.Join("\n", Device.Log.Skip(at));
        }

        /// <summary>
        /// Returns null when there is no load line, and the caller's equality check then fails.
        /// </summary>
        internal static string FirstLoad(string events) => events.Split('\n').FirstOrDefault(l => l.StartsWith("[webview] load"));

        [Fact]
        public void SignIn_IsKeptAndTheNextStartSignsInAgainToThePageTheUserWasOn()
        {
            Start();
            SignIn();
            Assert.Contains("<string name=\"login_username_real\">ann</string>", Prefs);
            Assert.Contains("<boolean name=\"login_keepmesignedin_real\" value=\"true\" />", Prefs);
            Assert.Contains("SESSION=1", Prefs);
            Start();
            AssertInOrder("[webview] load " + Home + "/login", "[view] layoutLoggingin visible", "text: Signing you in...");
            // The page reports that the injection was accepted. The credentials are pushed with
            // setLoginCredentials, and the success page then hides the notice and reloads the
            // dashboard page saved at sign-in.
            Device.Js("InjectCredentials", "true");
            Device.Open(Home + "/login-success");
            AssertInOrder("[script] setLoginCredentials(\"ann\",\"secret\");", "[webview] load " + Home + "/login-success",
                "[view] layoutLoggingin gone", "[webview] load " + Home + "/dashboard");
        }

        [Fact]
        public void AutoSignIn_ShowsTheOneMinuteThenTheTwoMinuteNoticeWhoseResumeSignsInAgain()
        {
            Start();
            SignIn();
            Start();
            // 125 seconds covers both the one-minute and the two-minute notice with some slack.
            Device.Wait(125); // the timer ticks a little over a second apart on a busy machine
            AssertInOrder("text: Signing you in...", "text: Signing in is taking longer than usual.",
                "text: We could not sign you in. Tap Resume", "[view] retryButton text: Resume");
            Assert.Contains("[webview] load " + Home + "/signin/?autologin=true", During(() => Device.Tap("retryButton")));
        }

        [Fact]
        public void AutoSignIn_ARefusedInjectionShowsTheErrorAndAFailureForgetsTheCredential()
        {
            Start();
            SignIn();
            Start();
            Device.Js("InjectCredentials", "false");
            AssertInOrder("[view] layoutLoggingin gone", "[dialog] ZalneNix: We could not sign you in automatically.");
            Device.Open(Home + "/login-failure");
            // A login failure after a refused injection removes the stored user name and session
            // key.
            Assert.DoesNotContain("login_username_real", Prefs);
            Assert.DoesNotContain("login_session_key", Prefs);
            Start();
            // Adding a newline to both sides matches a load of the bare home URL only, not of a
            // longer path that begins with it.
            Assert.Contains("[webview] load " + Home + "\n", Events + "\n");
            Assert.DoesNotContain("layoutLoggingin visible", Events);
        }

        [Theory]
        [InlineData("true", "/login", "/login", true)]
        [InlineData("true", "/signin/?autologin=true", "/signin/?autologin=true", true)]
        [InlineData("true", "/signin", "/signin", false)]
        [InlineData("true", "/?logout=true", "/signin/?autologin=true", true)]
        [InlineData("true", "/?restartSession=true", "/signin/?autologin=true", true)]
        [InlineData("false", "/login", "/login", false)]
        [InlineData("false", "/?restartSession=true", "/?restartSession=true", false)]
        public void WhileSignedIn_SignInPagesAutoSignInAndLogoutOrTimeOutGoBackToTheSignInPage(string keep, string path, string loaded, bool loggingIn)
        {
            Start();
            SignIn(keep);
            // With keep set to true, the login and autologin pages show the signing-in notice, and
            // a logout or session restart becomes the autologin URL. The plain signin page loads
            // without the notice. With keep false, every URL loads as given and no notice shows.
            string events = During(() => Device.Open(Home + path));
            Assert.Equal("[webview] load " + Home + loaded, FirstLoad(events));
            Assert.Equal(loggingIn, events.Contains("[view] layoutLoggingin visible"));
        }
    }
}
