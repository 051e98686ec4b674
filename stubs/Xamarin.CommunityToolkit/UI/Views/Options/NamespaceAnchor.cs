// Stand-in for the Xamarin.CommunityToolkit library: the Xamarin.CommunityToolkit.UI.Views.Options
// namespace. KycPage.xaml.cs imports it but calls nothing from it, so it only has to exist.
namespace Xamarin.CommunityToolkit.UI.Views.Options
{
    /// <summary>
    /// Keeps the namespace present in the assembly.
    /// </summary>
    internal static class NamespaceAnchor
    {
    }
}
