/*
 * Checks how document links and downloaded data are fetched, named, saved and shown, against a
 * local HttpListener. The constructor starts the server and waits for a single request. Serve
 * records that request's raw URL and Cookie header into fields the tests compare after WaitFor,
 * and answers with the Pdf bytes, adding an attachment name when the query has cd=. Dispose closes
 * the listener before the base cleanup.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Stubs;
using Xunit;

namespace ZalneNix.Tests.App
{
    public class DocumentTests : DeviceTest, IDisposable
    {
        const string Home = "https://m.prodportal.example";
        /// <summary>
        /// These bytes are the whole response body and are compared with the saved files.
        /// </summary>
        static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4 manual");
        readonly HttpListener server;
        readonly string site;
        string asked, cookie;

        /// <summary>A local server sending the PDF (named by the query's cd= as an attachment) and keeping what it was asked.</summary>
        public DocumentTests()
        {
            server = LocalServer.Start(out site);
            // Only one request is served per test. OnlyOnRanToCompletion keeps Serve from running
            // when the wait ends because the listener was closed.
            server.GetContextAsync().ContinueWith(t => Serve(t.Result), TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        void Serve(HttpListenerContext context)
        {
            (asked, cookie) = (context.Request.RawUrl, context.Request.Headers["Cookie"]);
            if (context.Request.QueryString["cd"] != null)
                context.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + context.Request.QueryString["cd"] + "\"");
            context.Response.OutputStream.Write(Pdf);
            context.Response.Close();
        }

        /// <summary>
        /// Downloads are expected in a ZalneNix folder under the app's external files directory.
        /// </summary>
        static string Saved(string name) => Path.Combine(Application.Context.GetExternalFilesDir(null).AbsolutePath, "ZalneNix", name);

        [Fact]
        public void APdfLink_IsDownloadedWithTheSessionCookieAndOpensTheDocumentScreen()
        {
            Start();
            Device.Cookie(Home, "SESSION=1");
            // The server must see only the path, without "?x=1", and the cookie set for Home. The
            // saved name MyFilev2.pdf loses the space and the hyphen.
            Device.Open(site + "/docs/My%20File-v2.pdf?x=1");
            WaitFor("[activity] start DocViewerActivity");
            AssertInOrder("[dialog] Downloading...", "[activity] start DocViewerActivity", "heading text: MyFilev2.pdf");
            Assert.Contains("[dialog] closed Downloading...", Events);
            Assert.Equal(("/docs/My%20File-v2.pdf", "SESSION=1"), (asked, cookie));
            Assert.Equal(Pdf, File.ReadAllBytes(Saved("MyFilev2.pdf")));
        }

        /// <summary>
        /// The cases give the name from the header with the "../" cut off and %20 decoded,
        /// sample.pdf when there is neither header nor file name, the last path segment "5" opened
        /// in an outside viewer, and an install_ prefix for reports.
        /// </summary>
        [Theory]
        [InlineData("/proposal-tool/lead/download/7.pdf?cd=../Report%201.pdf", "Report 1.pdf", "[activity] start DocViewerActivity")]
        [InlineData("/proposal-tool/lead/download/?id=2", "sample.pdf", "[activity] start DocViewerActivity")]
        [InlineData("/proposal-tool/lead/download/5", "5", "application/msword (viewer)")]
        [InlineData("/InstallationReportExternal?id=3", "install_*.pdf", "[activity] start DocViewerActivity")]
        public void ProposalsAndReports_KeepTheirQueryAndAreNamedByTheServerOrTheUrl(string path, string file, string shown)
        {
            Start();
            Device.Open(site + path);
            WaitFor(shown);
            Assert.Equal(path, asked);
            // The name may be a pattern such as install_*.pdf. Single requires exactly one match
            // in the download folder.
            Assert.Single(Directory.GetFiles(Path.GetDirectoryName(Saved(file)), file));
            Assert.Contains(shown, Events);
        }

        [Fact]
        public void PageData_IsSavedToDownloadsOnceStorageIsAllowedAndOpened()
        {
            Start();
            Device.Allow();
            string data = "data:application/pdf;base64," + Convert.ToBase64String(Pdf);
            Device.Js("getBase64FromBlobData", data);
            Device.Allow();
            Device.Js("getBase64FromBlobData", data);
            // The page data is saved and opened in the document screen only after the storage
            // permission was asked for and granted.
            AssertInOrder("WRITE_EXTERNAL_STORAGE requested", "WRITE_EXTERNAL_STORAGE granted", "[activity] start DocViewerActivity", "heading text: PeltaLio_Servicenow");
            var saved = Directory.GetFiles(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath);
            // Exactly one file lands in the public Downloads folder, holding the decoded base64
            // bytes.
            Assert.Equal(Pdf, File.ReadAllBytes(Assert.Single(saved)));
        }

        /// <summary>
        /// A blob: URL runs a script that fetches the blob with XMLHttpRequest, while any other URL
        /// runs a script that only logs.
        /// </summary>
        [Theory]
        [InlineData("blob:" + Home + "/b1", "[script] var xhr = new XMLHttpRequest();xhr.open('GET','blob:" + Home + "/b1', true)")]
        [InlineData(Home + "/b1.pdf", "[script]  console.log('It is not a Blob URL');")]
        public void ADownload_RunsTheBlobScriptInThePage(string url, string script)
        {
            Start();
            Device.Download(url, "application/pdf");
            Assert.Contains(script, Events);
        }

        [Fact]
        public void AGeneratePdfDocument_GoesToTheBrowser()
        {
            Start();
            // GeneratePDF links are handed to the browser, and no download dialog appears.
            Device.Open(Home + "/Reports/GeneratePDF/report.pdf");
            Assert.Contains("[intent] VIEW " + Home + "/Reports/GeneratePDF/report.pdf (browser)", Events);
            Assert.DoesNotContain("Downloading", Events);
        }

        /// <summary>
        /// Because the class lists IDisposable again, the interface call reaches this method, which
        /// closes the listener before the base cleanup.
        /// </summary>
        public new void Dispose()
        {
            server.Close();
            base.Dispose();
        }
    }
}
