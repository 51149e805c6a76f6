// Stand-in for the Java class com.evsanix.recognition.RecognitionContext of the barcode SDK: the recognition
// context of an app (made from its Android context), which the SDK's engines such as the parser are made in.
namespace Stubs.Evsanix.Recognition
{
    [JavaClass("com/evsanix/recognition/RecognitionContext")]
    internal class RecognitionContext
    {
        public RecognitionContext(Android.Content.Context context)
        {
            if (context == null)
                throw JavaException.NullPointer("context == null");
        }
    }
}
