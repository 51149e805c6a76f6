// Stand-in for the barcode detector of Google Play services vision (Android.Gms.Vision.Barcodes.Barcode,
// BarcodeDetector and its Builder): finds the barcode a frame shows (the barcode shown to the camera fills
// its view, so its box is the whole frame); the same value seen in consecutive frames keeps its tracking id.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Gms.Vision.Barcodes
{
    public class Barcode : Java.Lang.Object
    {
        internal Barcode(string rawValue, Rect boundingBox)
        {
            RawValue = rawValue;
            BoundingBox = boundingBox;
        }

        public string RawValue { get; }

        /// <summary>Where the barcode is in the frame, in the frame's pixels.</summary>
        public Rect BoundingBox { get; }
    }

    public class BarcodeDetector : Detector
    {
        int nextId;
        string lastValue;
        int lastId;

        BarcodeDetector()
        {
        }

        internal override IDictionary<int, Java.Lang.Object> Detect(string frame, int width, int height)
        {
            if (frame != lastValue)
            {
                lastValue = frame;
                lastId = nextId++;
            }
            return new Dictionary<int, Java.Lang.Object> { { lastId, new Barcode(frame, new Rect(0, 0, width, height)) } };
        }

        public class Builder : Java.Lang.Object
        {
            public Builder(Context context)
            {
            }

            public BarcodeDetector Build()
            {
                return new BarcodeDetector();
            }
        }
    }
}
