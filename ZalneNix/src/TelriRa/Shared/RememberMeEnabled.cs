/*
 * Pairs a user name with a remember-me flag; both are plain settable properties.
 */
namespace TelriRa.Shared
{
    public class RememberMeEnabled{
        public string userName { get; set; }
        public bool rememberme { get; set; }
    }
}
