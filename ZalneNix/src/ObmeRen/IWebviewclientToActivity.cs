namespace ObmeRen
{
    public interface IWebviewclientToActivity
    {
        void showWebview();
        void showLoading();
        void hideLoading();
        void showZoomeView();
        void showLoggingInView(AutoLoginType autologin);
    }
}
