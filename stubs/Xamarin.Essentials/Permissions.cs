// Stand-in for the Xamarin.Essentials library: Permissions, answered by the stand-in device's permission state.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>()
            where TPermission : BasePermission, new()
        {
            return new TPermission().CheckStatusAsync();
        }

        public static Task<PermissionStatus> RequestAsync<TPermission>()
            where TPermission : BasePermission, new()
        {
            return new TPermission().RequestAsync();
        }

        public abstract class BasePermission
        {
            public abstract Task<PermissionStatus> CheckStatusAsync();

            public abstract Task<PermissionStatus> RequestAsync();
        }

        public class Camera : BasePermission
        {
            /// <summary>
            /// The stand-in device's camera permission: what a check reports and what the user
            /// answers when asked. Granted by default; a test or the run can set another status.
            /// </summary>
            public static PermissionStatus DeviceStatus { get; set; } = PermissionStatus.Granted;

            public override Task<PermissionStatus> CheckStatusAsync()
            {
                return Task.FromResult(DeviceStatus);
            }

            public override Task<PermissionStatus> RequestAsync()
            {
                var status = DeviceStatus;
                Console.WriteLine("the device asks the user for the camera permission: " + status);
                return Task.FromResult(status);
            }
        }
    }

    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Granted
    }
}
