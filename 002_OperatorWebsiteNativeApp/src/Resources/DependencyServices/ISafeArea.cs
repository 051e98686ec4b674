/*
 * Safe-area insets as a Xamarin.Forms Thickness, nullable so a platform may return none.
 */
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.DependencyServices
{
    public interface ISafeArea
    {
        Thickness? GetSafeArea();
    }
}
