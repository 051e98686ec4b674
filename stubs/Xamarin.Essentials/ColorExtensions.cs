// Stand-in for the Xamarin.Essentials library: ToPlatformColor, a System.Drawing colour as an Android one.
namespace Xamarin.Essentials
{
    public static class ColorExtensions
    {
        /// <summary>
        /// The same alpha, red, green and blue as an Android colour.
        /// </summary>
        public static global::Android.Graphics.Color ToPlatformColor(this System.Drawing.Color color)
        {
            return new global::Android.Graphics.Color(color.R, color.G, color.B, color.A);
        }
    }
}
