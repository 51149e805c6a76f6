/*
 * Checks that Logger writes information and error entries to one file per day and system type,
 * named by the date and then the type. It also checks that an error entry includes its Data pairs
 * and its inner exception.
 */
using System;
using System.IO;
using Xunit;
using ZalneNix.Shared;
using ZalneNix.Shared.Processor.Logger;

namespace ZalneNix.Tests.Core
{
    public class LoggerTests
    {
        [Fact]
        public void LogInformationAndLogError_AppendToTheDailyFileOfTheSystemType()
        {
            // A fresh GUID marks this run's lines, because the day's file may already hold earlier
            // entries.
            var mark = Guid.NewGuid().ToString("N");
            var path = Logger.LogInformation(ZalneNixConstants.SystemType.Windows, "info " + mark);
            Assert.Contains("TelriRa_Mobile_WINDOWS.log", path);
            Assert.StartsWith(DateTime.Now.ToString("yyyy_MM_dd"), Path.GetFileName(path));

            var inner = new InvalidOperationException("inner " + mark);
            var error = new Exception("outer " + mark, inner);
            error.Data["code"] = 42;
            Assert.Equal(path, Logger.LogError(ZalneNixConstants.SystemType.Windows, error));

            var text = File.ReadAllText(path);
            Assert.Contains("[Information]\n Message: info " + mark, text);
            Assert.Contains("[Exception]\n Message: outer " + mark, text);
            Assert.Contains(" key:code, value:42;", text);
            Assert.Contains("[Inner Exception]\n  Message: inner " + mark, text);
            // Entries are appended, so the information line comes before the error.
            Assert.True(text.IndexOf("info " + mark) < text.IndexOf("outer " + mark));
        }
    }
}
