// Stand-in for com.google.android.gms.vision.Detector (Android.Gms.Vision.Detector, its Detections and
// IProcessor): finds items in the camera's frames and hands each frame's detections to its processor.
using System.Collections.Generic;

namespace Android.Gms.Vision
{
    public abstract class Detector : Java.Lang.Object
    {
        IProcessor processor;

        public virtual bool IsOperational => true;

        public void SetProcessor(IProcessor processor)
        {
            this.processor = processor;
        }

        /// <summary>The items found in a frame of that size that shows the given code, by their tracking id.</summary>
        internal abstract IDictionary<int, Java.Lang.Object> Detect(string frame, int width, int height);

        internal void ReceiveFrame(string frame, int width, int height)
        {
            processor?.ReceiveDetections(new Detections(Detect(frame, width, height)));
        }

        internal void Release()
        {
            processor?.Release();
            processor = null;
        }

        public class Detections : Java.Lang.Object
        {
            internal Detections(IDictionary<int, Java.Lang.Object> items)
            {
                Items = items;
            }

            internal IDictionary<int, Java.Lang.Object> Items { get; }
        }

        public interface IProcessor
        {
            void ReceiveDetections(Detections detections);

            void Release();
        }
    }
}
