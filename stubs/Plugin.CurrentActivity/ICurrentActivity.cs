// Stand-in for the Plugin.CurrentActivity library: the ICurrentActivity contract that
// CrossCurrentActivity.Current offers.
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        /// <summary>
        /// The activity in front; null before Init and after that activity is destroyed.
        /// </summary>
        Activity Activity { get; }

        /// <summary>
        /// Starts following the app's activities, beginning with the given one.
        /// </summary>
        void Init(Activity activity, Bundle bundle);
    }
}
