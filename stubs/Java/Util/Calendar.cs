// Stand-in for java.util.Calendar (Java.Util.Calendar of Mono.Android): a calendar set to the current time.
namespace Java.Util
{
    public class Calendar : Java.Lang.Object
    {
        readonly Date time;

        Calendar(Date time)
        {
            this.time = time;
        }

        /// <summary>A calendar for the current time in the default time zone.</summary>
        public static Calendar Instance => new Calendar(new Date(System.DateTimeOffset.Now.ToUnixTimeMilliseconds()));

        public Date Time => time;
    }
}
