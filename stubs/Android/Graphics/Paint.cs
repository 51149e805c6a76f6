// Stand-in for android.graphics Paint, Canvas, Rect, RectF, PorterDuff and Format (Android.Graphics of
// Mono.Android): how shapes are drawn. The device has no renderer, so nothing is ever drawn on a canvas.
namespace Android.Graphics
{
    public class Paint : Java.Lang.Object
    {
        Style style = Style.Fill;

        public Color Color { get; set; }

        public float StrokeWidth { get; set; }

        public void SetStyle(Style style)
        {
            this.style = style;
        }

        public sealed class Style : Java.Lang.Object
        {
            readonly string name;

            Style(string name)
            {
                this.name = name;
            }

            internal static Style Fill { get; } = new Style("FILL");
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
        public Rect(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        internal int Left { get; }
        internal int Top { get; }
        internal int Right { get; }
        internal int Bottom { get; }
    }

    public sealed class RectF : Java.Lang.Object
    {
        public RectF(Rect r)
        {
            Left = r.Left;
            Top = r.Top;
            Right = r.Right;
            Bottom = r.Bottom;
        }

        internal float Left { get; }
        internal float Top { get; }
        internal float Right { get; }
        internal float Bottom { get; }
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
