// Stand-in for android.graphics.Rect as bound by the Android runtime (Mono.Android).
using Android.Runtime;

namespace Android.Graphics
{
    /// <summary>
    /// Unlike Android's Rect, this stub lacks the four-edge and copy constructors.
    /// </summary>
    [Register("android/graphics/Rect", DoNotGenerateAcw = true)]
    public sealed class Rect : Java.Lang.Object
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Width()
        {
            return Right - Left;
        }

        public int Height()
        {
            return Bottom - Top;
        }
    }
}
