// Stand-in for the Xamarin.CommunityToolkit library: the Xamarin.CommunityToolkit.Views namespace.
// ProfilePage.xaml.cs imports it but calls nothing from it, so it only has to exist.
namespace Xamarin.CommunityToolkit.Views
{
    /// <summary>
    /// Keeps the namespace present in the assembly.
    /// </summary>
    internal static class NamespaceAnchor
    {
    }
}
