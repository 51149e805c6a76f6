// Stand-in for android.graphics.Point (Android.Graphics.Point of Mono.Android): two integer coordinates.
namespace Android.Graphics
{
    public class Point : Java.Lang.Object
    {
        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }
        public int Y { get; set; }

        public override string ToString()
        {
            return "Point(" + X + ", " + Y + ")";
        }
    }
}
