/*
 * Tests how GetUpdateInformation reads the pipe-separated update flags. The first field switches
 * updates on, the second marks them critical, and the third is the offered version, compared with
 * the current one.
 */
using System.Globalization;
using Xunit;
using ZalneNix.Shared;

namespace ZalneNix.Tests.Core
{
    public class UpdateInformationTests
    {
        [Theory]
        [InlineData("on|on|99.0.0|a|b|c", "1.0.0", UpdateType.Critical)]
        [InlineData("ON|off|1.1|a|b|c", "1.0.9", UpdateType.NonCritical)]
        [InlineData("on|off|1.0.3|a|b|c", "1.0.2", UpdateType.NonCritical)]
        [InlineData("on|off|1.10.0|a|b|c", "1.9.0", UpdateType.NonCritical)]
        [InlineData("on|on|2.3|a|b|c", "2.3.0", UpdateType.None)]
        [InlineData("on|on|1.0.0|a|b|c", "2.0.0", UpdateType.None)]
        [InlineData("off|on|99.0.0|a|b|c", "1.0.0", UpdateType.None)]
        [InlineData("on|on||a|b|c", "1.0.0", UpdateType.None)]
        [InlineData("on|on|99.0.0", "1.0.0", UpdateType.None)]
        [InlineData("yes|on|99.0.0|a|b|c", "1.0.0", UpdateType.None)]
        [InlineData(null, "1.0.0", UpdateType.None)]
        public void GetUpdateInformation_ComparesVersionsAndFlags(string result, string current, UpdateType expected)
        {
            // ON counts as on. A missing version, fewer than six fields, a null string or any
            // first field other than on gives None. Versions compare number by number per part, so
            // 1.10.0 is newer than 1.9.0, and 2.3 equals 2.3.0.
            Assert.Equal(expected, DeviceUtility.Instance.GetUpdateInformation(result, current));
        }

        // A phone whose language writes 1.000 for a thousand still reads 0.99 as older than 1.0.
        [Fact]
        public void GetUpdateInformation_ReadsVersionsTheSameInEveryLanguage()
        {
            var culture = CultureInfo.CurrentCulture;
            try
            {
                // Only CurrentCulture is changed, because the call runs on this thread.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal(UpdateType.None, DeviceUtility.Instance.GetUpdateInformation("on|off|0.99|a|b|c", "1.0.0"));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
