// Stand-in for java.util.Date (Java.Util.Date of Mono.Android): an instant, in milliseconds since the epoch.
namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
        internal readonly long Milliseconds;

        internal Date(long milliseconds)
        {
            Milliseconds = milliseconds;
        }
    }
}
