using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace CommonResources
{
    /// <summary>
    /// A view laid over the camera preview that holds the graphics of what the detector found and
    /// draws them. Graphics may be added and removed from the detector's thread.
    /// </summary>
    public class GraphicOverlay : View
    {
        readonly object mLock = new object();
        readonly List<Graphic> mGraphics = new List<Graphic>();

        /// <summary>
        /// One thing drawn on the overlay.
        /// </summary>
        public abstract class Graphic
        {
            protected GraphicOverlay Overlay { get; private set; }

            protected Graphic(GraphicOverlay overlay)
            {
                Overlay = overlay;
            }

            public abstract void Draw(Canvas canvas);

            /// <summary>
            /// Asks the overlay to draw again, e.g. after the graphic's data changed.
            /// </summary>
            public void PostInvalidate()
            {
                Overlay.PostInvalidate();
            }
        }

        public GraphicOverlay(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void Add(Graphic graphic)
        {
            lock (mLock)
            {
                if (!mGraphics.Contains(graphic))
                {
                    mGraphics.Add(graphic);
                }
            }
            PostInvalidate();
        }

        public void Remove(Graphic graphic)
        {
            lock (mLock)
            {
                mGraphics.Remove(graphic);
            }
            PostInvalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            lock (mLock)
            {
                foreach (Graphic graphic in mGraphics)
                {
                    graphic.Draw(canvas);
                }
            }
        }
    }
}
