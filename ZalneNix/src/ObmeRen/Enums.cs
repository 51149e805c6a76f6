/*
 * Declares the integer enumerations shared across the ObmeRen namespace, each numbered from zero
 * in order; AutoLoginType is the argument passed to IWebviewclientToActivity.showLoggingInView.
 */
namespace ObmeRen
{
    public enum AskRuntimePermission
    {
        notrequired = 0,
        permissionAsking = 1
    }

    public enum AutoLoginType
    {
        LoggingIn = 0,
        NoInternetConnection = 1,
        OneMinDelay = 2,
        TwoMinDelay = 3
    }

    public enum PermissionPopupType
    {
        initial = 0,
        goToSettings = 1
    }

    public enum TypeOfPermission
    {
        location = 0,
        @file = 1,
        contacts = 2,
        callPhone = 3,
        camera = 4
    }

    public enum UrlType
    {
        Home = 0,
        Login = 1,
        MyLearning = 2,
        Demo = 3
    }
}
