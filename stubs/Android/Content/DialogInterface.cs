// Stand-in for android.content.IDialogInterface and DialogClickEventArgs (Android.Content of Mono.Android):
// a dialog, and which of its buttons was pressed (-1 positive, -2 negative).
using System;

namespace Android.Content
{
    public interface IDialogInterface
    {
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}
