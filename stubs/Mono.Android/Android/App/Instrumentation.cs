// Stand-in for android.app.Instrumentation as bound by the Android runtime (Mono.Android): the
// entry through which the system (here the stand-in host) moves an activity through its
// lifecycle.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    /// <summary>
    /// Calls an activity's lifecycle methods, as the system does.
    /// </summary>
    [Register("android/app/Instrumentation", DoNotGenerateAcw = true)]
    public class Instrumentation : Java.Lang.Object
    {
        public virtual void CallActivityOnCreate(Activity activity, Bundle icicle)
        {
            Check(activity).OnCreate(icicle);
        }

        public virtual void CallActivityOnStart(Activity activity)
        {
            Check(activity).OnStart();
        }

        public virtual void CallActivityOnResume(Activity activity)
        {
            Check(activity).OnResume();
        }

        public virtual void CallActivityOnPause(Activity activity)
        {
            Check(activity).OnPause();
        }

        public virtual void CallActivityOnStop(Activity activity)
        {
            Check(activity).OnStop();
        }

        public virtual void CallActivityOnDestroy(Activity activity)
        {
            Check(activity).OnDestroy();
        }

        public virtual void CallActivityOnNewIntent(Activity activity, Intent intent)
        {
            Check(activity).OnNewIntent(intent);
        }

        private static Activity Check(Activity activity)
        {
            if (activity == null)
                throw new ArgumentNullException(nameof(activity));
            return activity;
        }
    }
}
