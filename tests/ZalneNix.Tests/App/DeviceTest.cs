using System;
using System.IO;
using System.Linq;
using Stubs;
using Xunit;

// The stand-in device and the app's statics are one per process, like a phone's: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalneNix.Tests.App
{
    /// <summary>Starts the app on the stand-in device in a data folder of its own, as the start does.</summary>
    public abstract class DeviceTest : IDisposable
    {
        protected readonly string DataDir = Path.Combine(Path.GetTempPath(), "zn-device-" + Guid.NewGuid().ToString("N"));

        protected void Start(string link = null)
        {
            Device.Start(DataDir, link);
            Device.WaitIdle();
        }

        /// <summary>The event lines since the start, one string.</summary>
        protected static string Events => string.Join("\n", Device.Log);

        /// <summary>
        /// Waits (ten seconds at most) for an event line holding the text, from work the app runs on threads of its
        /// own, then lets what follows it settle.
        /// </summary>
        protected static void WaitFor(string text)
        {
            for (int i = 0; i < 100 && !Events.Contains(text); i++)
                Device.Wait(0.1);
            Device.Wait(0.1);
        }

        /// <summary>Asserts that the lines appear in this order among the events.</summary>
        protected static void AssertInOrder(params string[] lines)
        {
            var log = Device.Log;
            int at = 0;
            foreach (var line in lines)
            {
                var found = log.Skip(at).Select((l, i) => (l, i)).FirstOrDefault(x => x.l.Contains(line));
                Assert.True(found.l != null, $"'{line}' not found after line {at} in:\n{string.Join("\n", log)}");
                at += found.i + 1;
            }
        }

        public void Dispose()
        {
            Device.Stop();
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}
