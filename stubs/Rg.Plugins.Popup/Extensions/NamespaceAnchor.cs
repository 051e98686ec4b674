// Stand-in for the Rg.Plugins.Popup library: the Rg.Plugins.Popup.Extensions namespace.
// CustomClearPicker.cs and PasswordWithBiometricsControl.xaml.cs import it but call nothing from it,
// so it only has to exist.
namespace Rg.Plugins.Popup.Extensions
{
    /// <summary>
    /// Keeps the namespace present in the assembly.
    /// </summary>
    internal static class NamespaceAnchor
    {
    }
}
