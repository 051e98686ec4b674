using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Operator.Website.NativeApp.Resources.DependencyServices
{
    /// <summary>
    /// The platform's permission to track the user across apps.
    /// </summary>
    public interface IAppTrackingTransparencyService
    {
        Task<PermissionStatus> CheckStatusAsync();

        Task<PermissionStatus> RequestPermissionAsync();
    }
}
