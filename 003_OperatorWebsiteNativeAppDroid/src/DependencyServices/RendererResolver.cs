/*
 * Lets shared code look up the Android renderer of a Xamarin.Forms element through
 * Platform.GetRenderer; HasRenderer is just that lookup tested against null.
 */
using Operator.Website.NativeApp.Droid.DependencyServices;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Dependency(typeof(RendererResolver))]
namespace Operator.Website.NativeApp.Droid.DependencyServices
{
    public class RendererResolver : IRendererResolver
    {
        #region Methods

        public object GetRenderer(VisualElement element)
        {
            return Platform.GetRenderer(element);
        }

        public bool HasRenderer(VisualElement element)
        {
            return GetRenderer(element) != null;
        }

        #endregion
    }
}
