// Stand-in for android.graphics.Color as bound by the Android runtime (Mono.Android): an ARGB
// colour value.
using System;

namespace Android.Graphics
{
    /// <summary>
    /// A colour with alpha, red, green and blue bytes.
    /// </summary>
    public struct Color : IEquatable<Color>
    {
        private readonly int color;

        public Color(int argb)
        {
            color = argb;
        }

        public Color(byte r, byte g, byte b, byte a)
        {
            color = (a << 24) | (r << 16) | (g << 8) | b;
        }

        public Color(int r, int g, int b, int a)
            : this((byte)r, (byte)g, (byte)b, (byte)a)
        {
        }

        public byte A
        {
            get { return (byte)(color >> 24); }
        }

        public byte R
        {
            get { return (byte)(color >> 16); }
        }

        public byte G
        {
            get { return (byte)(color >> 8); }
        }

        public byte B
        {
            get { return (byte)color; }
        }

        /// <summary>
        /// Packs the four components into an ARGB int.
        /// </summary>
        public static int Argb(int alpha, int red, int green, int blue)
        {
            return (alpha << 24) | ((red & 0xFF) << 16) | ((green & 0xFF) << 8) | (blue & 0xFF);
        }

        public int ToArgb()
        {
            return color;
        }

        public bool Equals(Color other)
        {
            return color == other.color;
        }

        public override bool Equals(object obj)
        {
            return obj is Color other && Equals(other);
        }

        public override int GetHashCode()
        {
            return color;
        }

        public override string ToString()
        {
            return string.Format("Color [A={0}, R={1}, G={2}, B={3}]", A, R, G, B);
        }

        public static bool operator ==(Color left, Color right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Color left, Color right)
        {
            return !left.Equals(right);
        }
    }
}
