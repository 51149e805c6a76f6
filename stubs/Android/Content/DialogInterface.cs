// Stand-in for android.content.IDialogInterface and DialogClickEventArgs (Android.Content of Mono.Android):
// a dialog, and the click on one of its buttons.
using System;

namespace Android.Content
{
    public interface IDialogInterface
    {
    }

    public class DialogClickEventArgs : EventArgs
    {
        internal DialogClickEventArgs()
        {
        }
    }
}
