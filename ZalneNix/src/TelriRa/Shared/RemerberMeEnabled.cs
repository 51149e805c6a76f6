namespace TelriRa.Shared
{
    /// <summary>
    /// Username paired with whether remember-me is on for it.
    /// </summary>
    public class RemerberMeEnabled{
        public string userName { get; set; }
        public bool rememberme { get; set; }
    }
}
