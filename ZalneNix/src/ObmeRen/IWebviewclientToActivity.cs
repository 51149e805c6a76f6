/*
 * Callbacks through which a web view client drives its hosting activity's loading and view state.
 */
namespace ObmeRen
{
    public interface IWebviewclientToActivity
    {
        void showWebview();
        void showLoading();
        void hideLoading();
        void showZoomView();
        void showLoggingInView(AutoLoginType autologin);
    }
}
