// Stand-in for android.graphics.drawable.Drawable and ColorDrawable as bound by the Android runtime
// (Mono.Android): what a view's background is. Nothing is drawn here.
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    /// <summary>
    /// Something that can be drawn.
    /// </summary>
    [Register("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
    public abstract class Drawable : Java.Lang.Object
    {
        protected Drawable()
        {
        }
    }

    /// <summary>
    /// A drawable that fills with one colour.
    /// </summary>
    [Register("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }
}
