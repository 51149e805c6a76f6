/*
 * Checks crash handling, event tracking and the log file, the conversion from milliseconds after
 * the epoch, and the font of the document screen's heading. The first test runs the app host as a
 * child process fed with commands on standard input, because a crash ends that process. The other
 * tests drive the in-process Device. Every test reads the single log.txt found under DataDir.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Graphics;
using GimbalSDK.Android.Sample;
using ObmeRen;
using Stubs;
using Xunit;
using ZalneNix.droid;

namespace ZalneNix.Tests.App
{
    public class CrashLogAndViewTests : DeviceTest
    {
        const string Home = "https://m.prodportal.example";

        /// <summary>
        /// Single throws when no log.txt or more than one exists under DataDir, so every test that
        /// reads it also requires exactly one log file.
        /// </summary>
        string LogFile => Directory.GetFiles(DataDir, "log.txt", SearchOption.AllDirectories).Single();

        [Fact]
        public void AnUncaughtExceptionOnTheUiThread_IsLoggedAndTrackedRestartsTheMainScreenAndEndsTheProcessWith10()
        {
            // The host gets DataDir so that its log file lands where LogFile searches.
            var start = new ProcessStartInfo("dotnet", $"Example.dll --data \"{DataDir}\"")
                { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardInput = true, RedirectStandardOutput = true };
            using var process = Process.Start(start);
            // An update-flags answer of one character is more than the callback can cut on the UI thread.
            process.StandardInput.Write("answer mobile_update_flags() 1\nopen " + Home + "/x\n");
            // Closing input ends the command stream, and ReadToEnd then blocks until the host
            // closes its output.
            process.StandardInput.Close();
            // "[log]" lines are dropped so that the positions found below refer only to events.
            var lines = process.StandardOutput.ReadToEnd().Split('\n').Where(l => !l.StartsWith("[log]")).ToList();
            process.WaitForExit();
            Assert.Equal(10, process.ExitCode);
            // The tracked exception must carry the cause text and the ArgumentOutOfRange type.
            // crash > 0 also requires that some line came before it.
            int crash = lines.FindIndex(l => l.Contains("item_id=app_exception") && l.Contains("CAUSE OF ERROR") && l.Contains("ArgumentOutOfRange"));
            Assert.True(crash > 0, string.Join("\n", lines));
            // Right after the tracked crash the main activity is started again, and only then is
            // the process killed.
            Assert.Equal(new[] { "[activity] start ZalneNixMainActivity", "[process] killed" }, lines.Skip(crash + 1).Take(2));
            Assert.Contains("************ DEVICE INFORMATION ***********\nBrand: ", File.ReadAllText(LogFile));
        }

        [Fact]
        public void PagesUrlEventsGeoLocationAndExceptions_AreTrackedAndOnlyInfoLinesGoToTheLogFileInProd()
        {
            Start();
            Device.Console("GeoLocation: 32.9,-96.8");
            Device.Console("hello");
            Device.Open("http://127.0.0.1:1/doc.pdf");
            // The failed download is reported later, so this waits up to 100 × 0.1 s = 10 s for
            // the toast.
            for (int i = 0; i < 100 && !Events.Contains("[toast]"); i++)
                Device.Wait(0.1);
            // The GeoLocation console line is tracked as an event, while the plain "hello" line is
            // not.
            AssertInOrder("content=[Home]", "content=[OnPageStarted           :" + Home + "]", "item_id=GeoLocation, item_name=[Event], content=[GeoLocation: 32.9,-96.8]",
                "content=[ShouldOverrideUrlLoading:http://127.0.0.1:1/doc.pdf]", "item_id=app_exception", "[toast] Connection refused");
            Assert.DoesNotContain("content=[hello]", Events);
            string log = File.ReadAllText(LogFile);
            Assert.Contains("OnPageStarted           :" + Home, log);
            // In prod the file gets the info lines but never the exception text.
            Assert.DoesNotContain("EXCEPTION", log);
        }

        [Fact]
        public void OutsideProd_ExceptionTextIsWrittenToTheLogFile()
        {
            Start();
            // The build type is switched to QA after Start, so the next LogException writes its
            // exception block to the file.
            BuildConfiguration.buildType = BuildType.QA;
            Logger.LogException(Device.TopActivity, new InvalidOperationException("boom"));
            Assert.Contains("--------EXCEPTION------ \nException Message:boom", File.ReadAllText(LogFile));
        }

        [Fact]
        public void FromUnixTime_IsUtcMillisecondsAfterTheEpochForALongAndAJavaLong()
        {
            // 86 400 000 ms is 24 h, so both the long and the boxed Java long land on the second
            // day after the epoch. The trailing Z of "o" shows the value is UTC.
            Assert.Equal("1970-01-02T00:00:00.0000000Z", 86400000L.FromUnixTime().Value.ToString("o"));
            Assert.Equal("1970-01-02T00:00:00.0000000Z", new Java.Lang.Long(86400000L).FromUnixTime().Value.ToString("o"));
            Assert.Null(((Java.Lang.Long)null).FromUnixTime());
        }

        [Fact]
        public void TheDocumentScreensHeading_TakesItsTypefaceFromTheFontAssetKeepingItsStyle()
        {
            Start();
            // Post runs the start on the UI thread, and WaitIdle lets the new activity finish
            // creating its views before the heading is looked up.
            Device.Post(() => Device.TopActivity.StartActivity(new Intent(Device.TopActivity, typeof(DocViewerActivity))));
            Device.WaitIdle();
            var heading = Device.TopActivity.FindViewById<CustomTextView>(Resource.Id.heading);
            Assert.NotNull(heading.Typeface);
            heading.SetTypeface(heading.Typeface, TypefaceStyle.Bold);
            var bold = heading.Typeface;
            // A font asset that cannot be found leaves the very same typeface in place.
            heading.SetCustomFont("fonts/missing.ttf");
            Assert.Same(bold, heading.Typeface);
            // A font that exists replaces the typeface but keeps the Bold style set just before.
            heading.SetCustomFont("fonts/ZalneNix-Regular.ttf");
            Assert.NotSame(bold, heading.Typeface);
            Assert.Equal(TypefaceStyle.Bold, heading.Typeface.Style);
        }
    }
}
