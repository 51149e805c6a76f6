// Stand-in for android.net.http.SslError (Android.Net.Http.SslError of Mono.Android): a page's certificate error.
namespace Android.Net.Http
{
    public class SslError : Java.Lang.Object
    {
        internal SslError()
        {
        }
    }
}
