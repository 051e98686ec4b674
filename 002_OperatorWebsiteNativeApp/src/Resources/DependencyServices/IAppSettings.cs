/*
 * A single platform call, left to each platform's implementation of this interface.
 */
namespace Operator.Website.NativeApp.Resources.DependencyServices
{
    public interface IAppSettings
    {
        void OpenAppSettings();
    }
}
