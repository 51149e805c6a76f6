using Android.Gms.Vision.Barcodes;
using Android.Graphics;

namespace CommonResources
{
    /// <summary>
    /// Outlines one tracked barcode on the overlay. It is put on the overlay when its first
    /// barcode arrives, and the tracker takes it off again when the barcode leaves the frame.
    /// </summary>
    public class BarcodeGraphic : GraphicOverlay.Graphic
    {
        readonly Paint mRectPaint;
        volatile Barcode mBarcode;

        public int Id { get; set; }

        public BarcodeGraphic(GraphicOverlay overlay) : base(overlay)
        {
            mRectPaint = new Paint();
            mRectPaint.Color = Color.Aqua;
            mRectPaint.SetStyle(Paint.Style.Stroke);
            mRectPaint.StrokeWidth = 4.0f;
        }

        /// <summary>
        /// Takes the latest barcode and redraws the overlay.
        /// </summary>
        public void UpdateBarcode(Barcode barcode)
        {
            mBarcode = barcode;
            Overlay.Add(this);
            PostInvalidate();
        }

        public override void Draw(Canvas canvas)
        {
            Barcode barcode = mBarcode;
            if (barcode == null || barcode.BoundingBox == null)
            {
                return;
            }
            canvas.DrawRect(new RectF(barcode.BoundingBox), mRectPaint);
        }
    }
}
