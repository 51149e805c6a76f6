/*
 * Identifies a notification and a user by string ids, with no validation.
 */
namespace TelriRa.Shared{
	public class UpdateNotificationInfo
	{
		public string notificationId { get; set; }
		public string userId { get; set; }
	}
}
