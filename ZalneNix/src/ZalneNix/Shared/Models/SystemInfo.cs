/*
 * Holds descriptive strings about the app, device and operating system as settable properties with
 * no validation or defaults, so each one starts as null.
 */
namespace ZalneNix.Shared.Models
{
	public class SystemInfo
	{
		public string AppVersion { get; set; }
		public string DeviceModel { get; set; }
		public string DeviceName { get; set; }
		public string HomeSiteURL { get; set; }
		public string LauncherVersion { get; set; }
		public string OSName { get; set; }
		public string OSType { get; set; }
		public string OSVersion { get; set; }
		public string SystemName { get; set; }
		public string SystemVersion { get; set; }
	}
}
