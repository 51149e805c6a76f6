// Stand-in for android.util.AndroidException (Android.Util of Mono.Android): base of the platform's checked exceptions.
namespace Android.Util
{
    public class AndroidException : Java.Lang.Exception
    {
        public AndroidException(string message) : base(message)
        {
        }
    }
}
