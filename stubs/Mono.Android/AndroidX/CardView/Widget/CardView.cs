// Stand-in for AndroidX's CardView (AndroidX.CardView.Widget): the card that the Xamarin.Forms frame
// renderer builds on. Nothing is drawn; the card keeps its elevation.
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace AndroidX.CardView.Widget
{
    /// <summary>
    /// A frame with rounded corners and a shadow.
    /// </summary>
    [Register("androidx/cardview/widget/CardView", DoNotGenerateAcw = true)]
    public class CardView : FrameLayout
    {
        public CardView(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// The card's elevation, which sets its shadow.
        /// </summary>
        public virtual float CardElevation { get; set; }
    }
}
