// Stand-in for com.google.android.gms.vision.MultiProcessor (Android.Gms.Vision.MultiProcessor): one
// tracker per detected item, made by the factory when the item first appears (OnNewItem, then OnUpdate
// in each frame that holds it); a missing item gets OnMissing, and OnDone after more than three frames.
using System.Collections.Generic;
using System.Linq;

namespace Android.Gms.Vision
{
    public class MultiProcessor : Java.Lang.Object, Detector.IProcessor
    {
        /// <summary>
        /// Fixed at three here, while the Vision API's MultiProcessor.Builder lets SetMaxGapFrames
        /// change it (three is its default there too).
        /// </summary>
        const int MaxGapFrames = 3;
        readonly IFactory factory;
        readonly Dictionary<int, Tracker> trackers = new Dictionary<int, Tracker>();
        readonly Dictionary<int, int> missingFrames = new Dictionary<int, int>();

        MultiProcessor(IFactory factory)
        {
            this.factory = factory;
        }

        public void ReceiveDetections(Detector.Detections detections)
        {
            foreach (var item in detections.Items.ToList())
            {
                if (!trackers.TryGetValue(item.Key, out Tracker tracker))
                {
                    tracker = factory.Create(item.Value);
                    trackers[item.Key] = tracker;
                    tracker.OnNewItem(item.Key, item.Value);
                }
                missingFrames[item.Key] = 0;
                tracker.OnUpdate(detections, item.Value);
            }
            foreach (var id in trackers.Keys.Where(id => !detections.Items.ContainsKey(id)).ToList())
            {
                if (!trackers.TryGetValue(id, out Tracker tracker))
                    continue;
                missingFrames[id]++;
                if (missingFrames[id] > MaxGapFrames)
                {
                    trackers.Remove(id);
                    missingFrames.Remove(id);
                    tracker.OnDone();
                }
                else
                {
                    tracker.OnMissing(detections);
                }
            }
        }

        /// <summary>Ends every tracker (OnDone).</summary>
        public void Release()
        {
            var done = trackers.Values.ToList();
            trackers.Clear();
            missingFrames.Clear();
            foreach (var tracker in done)
                tracker.OnDone();
        }

        public interface IFactory
        {
            Tracker Create(Java.Lang.Object item);
        }

        public class Builder : Java.Lang.Object
        {
            readonly IFactory factory;

            public Builder(IFactory factory)
            {
                this.factory = factory;
            }

            public MultiProcessor Build()
            {
                return new MultiProcessor(factory);
            }
        }
    }
}
