// Stand-in for the Xamarin.Essentials library: DevicePlatform, the names of the platforms.
namespace Xamarin.Essentials
{
    public readonly struct DevicePlatform
    {
        readonly string devicePlatform;

        DevicePlatform(string devicePlatform)
        {
            this.devicePlatform = devicePlatform;
        }

        /// <summary>
        /// The platform name that Xamarin.Forms' Device.RuntimePlatform reports on iOS.
        /// </summary>
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public override string ToString()
        {
            return devicePlatform ?? string.Empty;
        }
    }
}
