// Stand-in for the Lottie.Forms library: how an AnimationView repeats its animation.
namespace Lottie.Forms
{
    public enum RepeatMode
    {
        /// <summary>
        /// Starts again from the first frame.
        /// </summary>
        Restart,

        /// <summary>
        /// Plays backwards from the last frame, then forwards again.
        /// </summary>
        Reverse
    }
}
