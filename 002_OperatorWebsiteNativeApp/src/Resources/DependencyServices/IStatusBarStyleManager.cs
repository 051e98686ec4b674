/*
 * Colors the platform status bar; isDarkMode is passed along with the color.
 */
namespace Operator.Website.NativeApp.Resources.DependencyServices
{
    public interface IStatusBarStyleManager
    {
        void SetColor(System.Drawing.Color color, bool isDarkMode);
    }
}
