// Stand-in for android.content.IntentSender (Android.Content of Mono.Android): only its exception, thrown when
// a pending request cannot be sent.
namespace Android.Content
{
    public class IntentSender : Java.Lang.Object
    {
        public class SendIntentException : Android.Util.AndroidException
        {
            public SendIntentException(string message) : base(message)
            {
            }
        }
    }

    /// <summary>No app on the device handles the intent.</summary>
    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }
}
