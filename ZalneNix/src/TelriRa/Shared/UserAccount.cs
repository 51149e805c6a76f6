/*
 * Holds sign-in credentials plus a keep-me-signed-in flag, all as plain settable properties.
 */
namespace TelriRa.Shared
{
    public class UserAccount
    {
        public string userName { get; set; }
        public string passWord { get; set; }
        public bool keepmeSignin { get; set; }
    }
}
