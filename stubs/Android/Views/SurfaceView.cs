// Stand-in for android.view.SurfaceView, ISurfaceHolder and ISurfaceHolderCallback (Android.Views of
// Mono.Android): a view with a surface others draw on (a camera preview); the surface exists while the
// view's window is on screen, and the holder's callbacks hear when it is created, changed and destroyed.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    public class SurfaceView : View
    {
        public SurfaceView(Context context) : base(context)
        {
            SurfaceHolder = new SurfaceHolderOf();
        }

        public ISurfaceHolder Holder => SurfaceHolder;

        internal SurfaceHolderOf SurfaceHolder { get; }

        internal sealed class SurfaceHolderOf : Java.Lang.Object, ISurfaceHolder
        {
            readonly List<ISurfaceHolderCallback> callbacks = new List<ISurfaceHolderCallback>();
            bool created;

            public void AddCallback(ISurfaceHolderCallback callback)
            {
                callbacks.Add(callback);
            }

            internal void Create(int width, int height)
            {
                if (created)
                    return;
                created = true;
                foreach (var callback in callbacks.ToArray())
                    callback.SurfaceCreated(this);
                foreach (var callback in callbacks.ToArray())
                    callback.SurfaceChanged(this, Format.Rgba8888, width, height);
            }

            internal void Destroy()
            {
                if (!created)
                    return;
                created = false;
                foreach (var callback in callbacks.ToArray())
                    callback.SurfaceDestroyed(this);
            }
        }
    }

    public interface ISurfaceHolder
    {
        void AddCallback(ISurfaceHolderCallback callback);
    }

    public interface ISurfaceHolderCallback
    {
        void SurfaceCreated(ISurfaceHolder holder);
        void SurfaceChanged(ISurfaceHolder holder, Format format, int width, int height);
        void SurfaceDestroyed(ISurfaceHolder holder);
    }
}
