// Stand-in for the Lottie.Forms library: where an AnimationView reads its animation file from.
namespace Lottie.Forms
{
    public enum AnimationSource
    {
        /// <summary>
        /// A file shipped in the app package (Android assets, iOS bundle).
        /// </summary>
        AssetOrBundle
    }
}
