// Stand-in for AndroidX's CoordinatorLayout (AndroidX.CoordinatorLayout.Widget): the namespace that
// app code imports; a view group like any other here.
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace AndroidX.CoordinatorLayout.Widget
{
    /// <summary>
    /// A view group that coordinates its children.
    /// </summary>
    [Register("androidx/coordinatorlayout/widget/CoordinatorLayout", DoNotGenerateAcw = true)]
    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context)
            : base(context)
        {
        }
    }
}
