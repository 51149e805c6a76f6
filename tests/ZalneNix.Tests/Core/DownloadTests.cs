/*
 * Tests DownloadHelper. CreateDownloadTask fetches a URL with the given cookie header, reports
 * progress and writes the file into a folder. RemoveAllDocuments empties a folder. Each test works
 * in a fresh temp folder from NewFolder, and the download test serves a fixed random body from a
 * local listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using ZalneNix.Shared;

namespace ZalneNix.Tests.Core
{
    public class DownloadTests
    {
        class Recorder : IProgress<DownloadBytesProgress>
        {
            public readonly List<DownloadBytesProgress> Seen = new List<DownloadBytesProgress>();
            /// <summary>
            /// Progress may be reported on other threads, so the adds here and the reads in the
            /// test both lock the list.
            /// </summary>
            public void Report(DownloadBytesProgress value) { lock (Seen) Seen.Add(value); }
        }

        static string NewFolder()
        {
            // A GUID in N format gives each run its own folder, so tests never share files.
            var dir = Path.Combine(Path.GetTempPath(), "zn-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public async Task CreateDownloadTask_SendsTheCookiesReportsProgressAndWritesTheFile()
        {
            using var listener = LocalServer.Start(out string site);
            var body = new byte[10000];
            // Seed 1 makes the 10,000 bytes identical on every run.
            new Random(1).NextBytes(body);
            string cookie = null;
            var serve = Task.Run(async () =>
            {
                var ctx = await listener.GetContextAsync();
                cookie = ctx.Request.Headers["Cookie"];
                ctx.Response.ContentLength64 = body.Length;
                await ctx.Response.OutputStream.WriteAsync(body);
                ctx.Response.Close();
            });

            var folder = NewFolder();
            var recorder = new Recorder();
            var url = site + "/manual.pdf";
            await DownloadHelper.CreateDownloadTask("SESSION=1", url, "manual.pdf", recorder, folder);
            var file = Path.Combine(folder, "manual.pdf");
            // The file may still be being written after the awaited task ends. This loop polls up
            // to 100 times, 50 ms apart (about five seconds), until the file reaches the full
            // length.
            for (var i = 0; i < 100 && !(File.Exists(file) && new FileInfo(file).Length == body.Length); i++)
                Thread.Sleep(50);

            await serve;
            Assert.Equal("SESSION=1", cookie);
            Assert.Equal(body, File.ReadAllBytes(file));
            lock (recorder.Seen)
            {
                Assert.NotEmpty(recorder.Seen);
                Assert.All(recorder.Seen, p => Assert.Equal(url, p.Filename));
                Assert.Contains(recorder.Seen, p => p.IsFinished && p.PercentComplete == 1f);
            }
        }

        [Fact]
        public void RemoveAllDocuments_DeletesTheFilesOnlyAndThrowsForAMissingFolder()
        {
            var folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "a.pdf"), "a");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "sub", "b.pdf"), "b");

            DownloadHelper.RemoveAllDocuments(folder);

            Assert.Empty(Directory.GetFiles(folder));
            Assert.True(File.Exists(Path.Combine(folder, "sub", "b.pdf")));
            // Only files at the top level are deleted, so the subfolder and its file stay. A
            // missing folder raises DirectoryNotFoundException instead of being ignored.
            Assert.Throws<DirectoryNotFoundException>(() => DownloadHelper.RemoveAllDocuments(Path.Combine(folder, "missing")));
        }
    }
}
