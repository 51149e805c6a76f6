/*
 * Tests the file chooser behind the page's upload field, the device position sent to the page, and
 * the nearest-lead service call. Uploading and location both meet the start-up location prompt, so
 * each of those tests waits for it and answers it first. The nearest-lead test runs
 * WebConnector.NearestLead against a local listener. It then reads the day's Android log file to
 * see what was recorded.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ObmeRen;
using Stubs;
using Xunit;
using ZalneNix.Shared.Busines.API;

namespace ZalneNix.Tests.App
{
    public class UploadAndLocationTests : DeviceTest
    {
        void StartToThePrompt()
        {
            Start();
            WaitFor("ACCESS_COARSE_LOCATION requested");
        }

        [Fact]
        public void Choose_AfterTheCameraPermission_HandsTheChosenFileToThePage()
        {
            StartToThePrompt();
            // The first Deny refuses location. The second refuses the camera asked for by the
            // first Choose, so no file reaches the page. The second Choose asks again, and Allow
            // opens the chooser.
            Device.Deny();
            Device.Choose();
            Device.Deny();
            Device.Choose();
            Device.Allow();
            Device.ResultOk("content://media/external/images/7");
            AssertInOrder("[permission] android.permission.CAMERA denied", "[page] no file chosen",
                "[permission] android.permission.CAMERA requested", "[intent] CHOOSER \"Select source\": GET_CONTENT */* also IMAGE_CAPTURE",
                "[page] file chosen: content://media/external/images/7");
        }

        // With the permission held the chooser opens at once; a photo taken comes back as the capture file.
        [Theory]
        [InlineData(true, @"^\[page\] file chosen: file://.*/cache/\d{8}T\d{6}_file\.png$")]
        [InlineData(false, @"^\[page\] no file chosen$")]
        public void APhotoOrACancel_HandsTheCaptureFileOrNothing(bool ok, string page)
        {
            StartToThePrompt();
            Device.Deny();
            Device.Choose();
            Device.Allow();
            Device.ResultCancel();
            Device.Choose();
            if (ok)
                Device.ResultOk();
            else
                Device.ResultCancel();
            // Single proves that once the permission is granted it is not asked for again.
            Assert.Single(Device.Log, l => l.StartsWith("[permission] android.permission.CAMERA requested"));
            // A taken photo comes back as a png in the cache folder, named with eight date digits,
            // T, six time digits and then _file.png.
            Assert.Matches(page, Device.Log.Last(l => l.StartsWith("[page]")));
        }

        // The page reads the position with a decimal point, whatever the phone's language.
        [Fact]
        public void Location_SendsThePositionToThePageAndKeepsItForTheSignIn()
        {
            var culture = CultureInfo.DefaultThreadCurrentCulture;
            try
            {
                // German writes 32,9 for 32.9, yet the expected script lines carry a decimal
                // point. The default thread culture is set so that threads the app starts use it
                // too, and the finally restores it for other tests.
                CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
                StartToThePrompt();
                Device.SetLocation(32.9, -96.8);
                Device.Allow();
                WaitFor("setDeviceLocation");
                // A second fix, sent after the first, shows that the earlier updates are removed
                // and a later position still reaches the page. Waiting for the text beginning with
                // "33 tells the two calls apart.
                Device.SetLocation(33.5, -97.25);
                WaitFor("setDeviceLocation(\"33");
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = culture;
            }
            AssertInOrder("[location] settings check: location on", "[script] setDeviceLocation(\"32.9\",\"-96.8\");",
                "[location] updates removed", "[script] setDeviceLocation(\"33.5\",\"-97.25\");");
            // Helper keeps the last position as strings for the sign-in to use.
            Assert.True(Helper.isLocationReadyToPublish);
            Assert.Equal(("33.5", "-97.25"), (Helper.currentLat, Helper.currentLong));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ARefusedPermissionOrLocationSetting_SendsNoLocation(bool allow)
        {
            StartToThePrompt();
            if (allow)
            {
                Device.Allow();
                // With the permission granted but the location setting off, the app opens the
                // location settings. Cancelling them counts the same as a refusal.
                WaitFor("[intent] LOCATION_SOURCE_SETTINGS");
                Device.ResultCancel();
            }
            else
                Device.Deny();
            WaitFor("setNoDeviceLocation");
            Assert.Contains("[script] setNoDeviceLocation();", Events);
            Assert.DoesNotContain("setDeviceLocation(", Events);
        }

        // The sign-in posts to the home host, which cannot be reached here: the service call goes to a local server.
        [Theory]
        [InlineData(200, "Nearest lead sent for ann b")]
        [InlineData(500, "500 (Internal Server Error)")]
        public async Task NearestLead_PostsThePositionForTheUserAndLogsTheOutcome(int status, string logged)
        {
            // LocalServer.Start yields a listener and its base address. The continuation answers
            // the single request with the test's status and returns the method, raw URL, content
            // type and body on one line.
            using var server = LocalServer.Start(out string site);
            var asked = server.GetContextAsync().ContinueWith(t =>
            {
                var request = t.Result.Request;
                string body = new StreamReader(request.InputStream).ReadToEnd();
                t.Result.Response.StatusCode = status;
                t.Result.Response.Close();
                return request.HttpMethod + " " + request.RawUrl + " " + request.ContentType + " " + body;
            });
            // The log file sits in the local application data folder and is named by the local
            // date. Its length before the call lets the check read only the text this call
            // appended.
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), DateTime.Now.ToString("yyyy_MM_dd") + "TelriRa_Mobile_ANDROID.log");
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;

            await WebConnector.NearestLead("ann b", "32.9", "-96.8", site);

            // The user id is URL-escaped, so the space becomes %20. The position travels as a JSON
            // body of strings.
            Assert.Equal("POST /rest/v2/zalnenix/leadservice/nearest-lead?userId=ann%20b application/json; charset=utf-8 {\"Latitude\":\"32.9\",\"Longitude\":\"-96.8\"}", await asked);
            // A 200 logs a sent line naming the user; a 500 logs the status code with its reason
            // phrase.
            Assert.Contains(logged, File.ReadAllText(log).Substring((int)before));
        }
    }
}
