// Stand-in for android.media.MediaPlayer (Android.Media.MediaPlayer of Mono.Android): plays a raw resource
// of the app; starting it prints "[sound] NAME", the name found by reflecting the app's Resource.Raw, and
// the playback's completion is reported on the UI thread.
using System;
using Android.Content;
using Stubs;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        readonly string name;
        bool released;

        MediaPlayer(string name)
        {
            this.name = name;
        }

        public event EventHandler Completion;

        /// <summary>A player for the raw resource, or null when the app has no raw resource of that id.</summary>
        public static MediaPlayer Create(Context context, int resid)
        {
            string name = Device.ResourceName("Raw", resid);
            return name == null ? null : new MediaPlayer(name);
        }

        public void Start()
        {
            if (released)
                throw new Java.Lang.IllegalStateException("MediaPlayer used after Release");
            Device.Event("sound", name);
            Device.Post(() => Completion?.Invoke(this, EventArgs.Empty));
        }

        public void Release()
        {
            released = true;
        }
    }
}
