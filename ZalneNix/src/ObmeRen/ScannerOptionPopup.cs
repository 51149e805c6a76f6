using System;
using Android.App;
using Android.Views;
using Android.Widget;
using ZalneNix.droid;

namespace ObmeRen
{
    /// <summary>
    /// Small popup with the scanner options, shown where the user last lifted a finger on a web
    /// view (the activities record that point in TouchX and TouchY).
    /// </summary>
    public class ScannerOptionPopup
    {
        public static int TouchX;
        public static int TouchY;

        Activity currentActivity;
        PopupWindow popupWindow;

        public ScannerOptionPopup(Activity activity)
        {
            currentActivity = activity;
        }

        /// <summary>
        /// Shows the scanner_popup layout with its top left corner at x, y of the window, on the
        /// UI thread. A touch outside dismisses it.
        /// </summary>
        public void show(int x, int y)
        {
            try
            {
                currentActivity.RunOnUiThread(() =>
                {
                    View popupView = currentActivity.LayoutInflater.Inflate(Resource.Layout.scanner_popup, null);
                    popupWindow = new PopupWindow(popupView, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, true);
                    popupWindow.OutsideTouchable = true;
                    popupWindow.ShowAtLocation(currentActivity.Window.DecorView, GravityFlags.NoGravity, x, y);
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(currentActivity, ex);
            }
        }
    }
}
