/*
 * Describes a device's push registration: device and user ids, platform text and whether push is
 * enabled.
 */
namespace TelriRa.Shared
{
    public class PushDeviceInfo
    {
        public string deviceId { get; set; }
        public string userId { get; set; }
        public bool isPushEnable { get; set; }
        public string platform { get; set; }
    }
}
