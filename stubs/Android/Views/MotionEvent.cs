// Stand-in for android.view.MotionEvent (Android.Views.MotionEvent of Mono.Android): a finger going down or up
// at a point of a view.
namespace Android.Views
{
    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float x, y;

        internal MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            this.x = x;
            this.y = y;
        }

        public MotionEventActions Action { get; }

        public float GetX()
        {
            return x;
        }

        public float GetY()
        {
            return y;
        }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
    }

    [System.Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
    }
}
