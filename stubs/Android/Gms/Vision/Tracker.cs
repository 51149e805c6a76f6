// Stand-in for com.google.android.gms.vision.Tracker (Android.Gms.Vision.Tracker): follows one detected
// item over the frames; the callbacks do nothing unless overridden.
namespace Android.Gms.Vision
{
    public class Tracker : Java.Lang.Object
    {
        public virtual void OnNewItem(int idValue, Java.Lang.Object item)
        {
        }

        public virtual void OnUpdate(Detector.Detections detections, Java.Lang.Object item)
        {
        }

        public virtual void OnMissing(Detector.Detections detections)
        {
        }

        public virtual void OnDone()
        {
        }
    }
}
