/*
 * Finds the platform renderer of a Xamarin.Forms element, typed as object to keep platform types
 * out.
 */
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.DependencyServices
{
    public interface IRendererResolver
    {
        object GetRenderer(VisualElement element);

        bool HasRenderer(VisualElement element);
    }
}
