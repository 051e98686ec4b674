// Stand-in for android.content.res.ColorStateList as bound by the Android runtime (Mono.Android):
// a colour per view state, here always the single colour it was made from.
using Android.Graphics;
using Android.Runtime;

namespace Android.Content.Res
{
    /// <summary>
    /// Colours for view states.
    /// </summary>
    [Register("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
    public class ColorStateList : Java.Lang.Object
    {
        private ColorStateList(int defaultColor)
        {
            DefaultColor = defaultColor;
        }

        /// <summary>
        /// The colour used when no state matches, as ARGB.
        /// </summary>
        public int DefaultColor { get; }

        /// <summary>
        /// A list that gives the same colour in every state.
        /// </summary>
        public static ColorStateList ValueOf(Color color)
        {
            return new ColorStateList(color.ToArgb());
        }
    }
}
