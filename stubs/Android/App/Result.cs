// Stand-in for Android.App.Result of Mono.Android: the result code an activity hands back.
namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }
}
