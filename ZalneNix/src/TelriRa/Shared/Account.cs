/*
 * Holds a user name and password pair as two settable strings, with no validation.
 */
namespace TelriRa.Shared
{
    public class Account
    {
        public string userName { get; set; }
        public string passWord { get; set; }
    }
}
