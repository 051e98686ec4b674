// Stand-in for the Xamarin.Essentials library: Platform, the Android activity that Essentials works with.
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        static Activity currentActivity;

        /// <summary>
        /// The activity given to Init; null before Init.
        /// </summary>
        public static Activity CurrentActivity => currentActivity;

        /// <summary>
        /// Called by the activity's OnCreate with itself.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle)
        {
            if (activity == null)
                throw new ArgumentNullException(nameof(activity));
            currentActivity = activity;
        }

        /// <summary>
        /// Hands the user's answers to pending permission requests. Permissions are answered at once
        /// by the stand-in device's permission state, so no request is ever pending and the answers
        /// have nothing to complete.
        /// </summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
