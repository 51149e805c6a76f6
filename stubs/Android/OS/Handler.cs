// Stand-in for android.os.Handler and Message (Android.OS of Mono.Android): a message sent to its target
// handler is handled on the UI thread.
using Stubs;

namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
        internal virtual void HandleMessage(Message msg)
        {
        }

        internal bool SendMessage(Message msg)
        {
            msg.Target = this;
            Device.Post(() => HandleMessage(msg));
            return true;
        }
    }

    public sealed class Message : Java.Lang.Object
    {
        public Java.Lang.Object Obj { get; set; }

        internal Handler Target { get; set; }

        public void SendToTarget()
        {
            Target.SendMessage(this);
        }
    }
}
