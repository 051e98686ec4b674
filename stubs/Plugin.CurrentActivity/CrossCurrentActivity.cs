// Stand-in for the Plugin.CurrentActivity library: CrossCurrentActivity, which follows the app's
// activities through the application's activity lifecycle callbacks.
using System;
using System.Threading;
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public static class CrossCurrentActivity
    {
        static readonly Lazy<ICurrentActivity> implementation = new Lazy<ICurrentActivity>(() => new CurrentActivityImplementation(), LazyThreadSafetyMode.ExecutionAndPublication);

        public static ICurrentActivity Current => implementation.Value;
    }

    /// <summary>
    /// Takes the activity given to Init, then each activity that is created, started or resumed;
    /// forgets the current one when it is destroyed.
    /// </summary>
    internal sealed class CurrentActivityImplementation : Java.Lang.Object, ICurrentActivity, Application.IActivityLifecycleCallbacks
    {
        readonly object locker = new object();
        Activity activity;
        bool registered;

        public Activity Activity
        {
            get
            {
                lock (locker)
                {
                    return activity;
                }
            }
        }

        /// <summary>
        /// Keeps the activity and, the first time, registers for the lifecycle of every activity
        /// of its application.
        /// </summary>
        public void Init(Activity activity, Bundle bundle)
        {
            if (activity == null)
                throw new ArgumentNullException(nameof(activity));

            bool register;
            lock (locker)
            {
                this.activity = activity;
                register = !registered;
                registered = true;
            }
            if (register)
                activity.Application.RegisterActivityLifecycleCallbacks(this);
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            SetActivity(activity);
        }

        public void OnActivityStarted(Activity activity)
        {
            SetActivity(activity);
        }

        public void OnActivityResumed(Activity activity)
        {
            SetActivity(activity);
        }

        public void OnActivityDestroyed(Activity activity)
        {
            lock (locker)
            {
                if (this.activity == activity)
                    this.activity = null;
            }
        }

        #region Unused callbacks

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        #endregion

        void SetActivity(Activity activity)
        {
            lock (locker)
            {
                this.activity = activity;
            }
        }
    }
}
