// Stand-in for android.graphics.Color (Android.Graphics.Color of Mono.Android): an ARGB colour.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        internal int Argb => argb;

        public static Color Aqua => new Color(unchecked((int)0xFF00FFFF));

        /// <summary>#RRGGBB or #AARRGGBB; anything else is an unknown colour.</summary>
        public static Color ParseColor(string colorString)
        {
            // Names such as "red" fail here, though Android's parseColor also accepts a set of
            // colour names.
            if (colorString != null && colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9)
                && uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint value))
            {
                if (colorString.Length == 7)
                    value |= 0xFF000000;
                return new Color(unchecked((int)value));
            }
            throw new ArgumentException("Unknown color");
        }

        public override string ToString()
        {
            return "#" + unchecked((uint)argb).ToString("X8");
        }
    }
}
