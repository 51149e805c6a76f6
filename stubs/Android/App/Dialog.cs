// Stand-in for android.app Dialog, AlertDialog (and its Builder) and ProgressDialog (Android.App of
// Mono.Android). Showing prints "[dialog] TITLE: MESSAGE [BUTTON]..." and closing "[dialog] closed TITLE";
// the user presses a button by its text (the dialog then closes), the back key cancels a cancelable one.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Stubs;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        protected Dialog(Context context)
        {
        }

        internal bool Cancelable { get; private set; } = true;

        internal string TitleText { get; private set; }

        public bool IsShowing { get; private set; }

        public void SetTitle(string title)
        {
            TitleText = title;
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public void Show()
        {
            if (IsShowing)
                return;
            IsShowing = true;
            Device.DialogShown(this);
            Device.Event("dialog", Describe());
        }

        /// <summary>Takes the dialog off the screen.</summary>
        public void Hide()
        {
            Close();
        }

        public void Dismiss()
        {
            Close();
        }

        public void Cancel()
        {
            Close();
        }

        void Close()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            Device.DialogGone(this);
            Device.Event("dialog", "closed " + (TitleText ?? Describe()));
        }

        internal virtual string Describe()
        {
            return TitleText ?? "";
        }
    }

    public class AlertDialog : Dialog
    {
        readonly SortedDictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>();
        string message;

        protected AlertDialog(Context context) : base(context)
        {
        }

        public void SetMessage(string message)
        {
            this.message = message;
        }

        /// <summary>The positive button.</summary>
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons[-1] = (text, handler);
        }

        /// <summary>The negative button.</summary>
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons[-2] = (text, handler);
        }

        internal override string Describe()
        {
            string text = TitleText == null ? message : message == null ? TitleText : TitleText + ": " + message;
            return string.Join(" ", new[] { text ?? "" }.Concat(buttons.Reverse().Select(b => "[" + b.Value.Text + "]")));
        }

        /// <summary>The user presses the button with that text: its handler runs, then the dialog closes. False when it has none.</summary>
        internal bool Press(string text)
        {
            foreach (var button in buttons.Reverse())
            {
                if (!string.Equals(button.Value.Text, text, StringComparison.OrdinalIgnoreCase))
                    continue;
                button.Value.Handler?.Invoke(this, new DialogClickEventArgs());
                Device.Post(Dismiss);
                return true;
            }
            return false;
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;

            public Builder(Context context)
            {
                this.context = context;
            }

            public AlertDialog Create()
            {
                return new AlertDialog(context);
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }
    }
}
