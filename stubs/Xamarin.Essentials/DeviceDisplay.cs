// Stand-in for the Xamarin.Essentials library: DeviceDisplay and DisplayInfo, the screen of the stand-in device.
namespace Xamarin.Essentials
{
    public static class DeviceDisplay
    {
        /// <summary>
        /// The screen of the stand-in device, in pixels. A test or the run can set another screen;
        /// by default a 1080 x 2340 phone at density 2.625.
        /// </summary>
        public static DisplayInfo MainDisplayInfo { get; set; } = new DisplayInfo(1080, 2340, 2.625);
    }

    /// <summary>
    /// Size of a screen in pixels and its density (pixels per device-independent unit).
    /// </summary>
    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        public double Width { get; }

        public double Height { get; }

        public double Density { get; }

        public override string ToString()
        {
            return $"{nameof(Width)}: {Width}, {nameof(Height)}: {Height}, {nameof(Density)}: {Density}";
        }
    }
}
