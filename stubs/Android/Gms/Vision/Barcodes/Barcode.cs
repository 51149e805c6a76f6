// Stand-in for the barcode detector of Google Play services vision (Android.Gms.Vision.Barcodes.Barcode,
// BarcodeDetector and its Builder): finds the barcode a frame shows; the same value seen in consecutive
// frames keeps its tracking id.
using System.Collections.Generic;
using Android.Content;

namespace Android.Gms.Vision.Barcodes
{
    public class Barcode : Java.Lang.Object
    {
        internal Barcode(string rawValue)
        {
            RawValue = rawValue;
        }

        public string RawValue { get; }
    }

    public class BarcodeDetector : Detector
    {
        int nextId;
        string lastValue;
        int lastId;

        BarcodeDetector()
        {
        }

        internal override IDictionary<int, Java.Lang.Object> Detect(string frame)
        {
            if (frame != lastValue)
            {
                lastValue = frame;
                lastId = nextId++;
            }
            return new Dictionary<int, Java.Lang.Object> { { lastId, new Barcode(frame) } };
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
