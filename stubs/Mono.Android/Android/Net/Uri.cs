// Stand-in for android.net.Uri as bound by the Android runtime (Mono.Android): an immutable URI
// reference built from its parts.
using Android.Runtime;

namespace Android.Net
{
    /// <summary>
    /// A URI reference.
    /// </summary>
    [Register("android/net/Uri", DoNotGenerateAcw = true)]
    public class Uri : Java.Lang.Object
    {
        private readonly string text;

        private Uri(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// Builds "scheme:ssp#fragment" with the part after the scheme encoded; a null fragment is
        /// left out.
        /// </summary>
        public static Uri FromParts(string scheme, string ssp, string fragment)
        {
            string value = scheme + ":" + System.Uri.EscapeDataString(ssp ?? string.Empty);
            if (fragment != null)
                value += "#" + System.Uri.EscapeDataString(fragment);
            return new Uri(value);
        }

        public override string ToString()
        {
            return text;
        }
    }
}
