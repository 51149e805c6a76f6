// Stand-in for android.graphics Paint, Canvas, Rect, RectF, PorterDuff and Format (Android.Graphics of
// Mono.Android): how shapes are drawn. The device has no renderer, so nothing is ever drawn on a canvas.
namespace Android.Graphics
{
    public class Paint : Java.Lang.Object
    {
        public Color Color { get; set; }

        public float StrokeWidth { get; set; }

        /// <summary>
        /// Ignored here; Android's Paint stores the style.
        /// </summary>
        public void SetStyle(Style style)
        {
        }

        public sealed class Style : Java.Lang.Object
        {
            readonly string name;

            Style(string name)
            {
                this.name = name;
            }

            public static Style Stroke { get; } = new Style("STROKE");

            public override string ToString()
            {
                return name;
            }
        }
    }

    public class Canvas : Java.Lang.Object
    {
        Canvas()
        {
        }

        public void DrawRect(RectF rect, Paint paint)
        {
        }
    }

    public sealed class Rect : Java.Lang.Object
    {
        /// <summary>
        /// The coordinates are dropped; android.graphics.Rect and RectF keep them in Left, Top,
        /// Right and Bottom.
        /// </summary>
        public Rect(int left, int top, int right, int bottom)
        {
        }
    }

    public sealed class RectF : Java.Lang.Object
    {
        public RectF(Rect r)
        {
        }
    }

    public class PorterDuff : Java.Lang.Object
    {
        public sealed class Mode : Java.Lang.Object
        {
            readonly string name;

            Mode(string name)
            {
                this.name = name;
            }

            public static Mode Multiply { get; } = new Mode("MULTIPLY");

            public override string ToString()
            {
                return name;
            }
        }
    }

    public enum Format
    {
        Unknown = 0,
        Rgba8888 = 1,
    }
}
