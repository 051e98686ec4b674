// Stand-in for android.app.Application as bound by the Android runtime (Mono.Android): the one
// application object of the process, with its activity lifecycle callbacks.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Android.App
{
    /// <summary>
    /// The process's application. The first one made is the process's; if the app makes none, one
    /// is made on first use, as the system would.
    /// </summary>
    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : ContextWrapper
    {
        private static readonly object sync = new object();
        private static Application current;

        private readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

        public Application()
        {
            lock (sync)
            {
                if (current == null)
                    current = this;
            }
        }

        /// <summary>
        /// The application context of the process.
        /// </summary>
        public static Context Context
        {
            get { return Current; }
        }

        internal static Application Current
        {
            get
            {
                lock (sync)
                {
                    if (current == null)
                        current = new Application();
                    return current;
                }
            }
        }

        public override Context ApplicationContext
        {
            get { return this; }
        }

        /// <summary>
        /// Adds a listener for the lifecycle of every activity of the app.
        /// </summary>
        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (callbacks)
            {
                callbacks.Add(callback);
            }
        }

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (callbacks)
            {
                callbacks.Remove(callback);
            }
        }

        internal IActivityLifecycleCallbacks[] GetActivityLifecycleCallbacks()
        {
            lock (callbacks)
            {
                return callbacks.ToArray();
            }
        }

        /// <summary>
        /// Told of each lifecycle step of each activity.
        /// </summary>
        [Register("android/app/Application$ActivityLifecycleCallbacks")]
        public interface IActivityLifecycleCallbacks : IJavaObject, IJavaPeerable
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);

            void OnActivityStarted(Activity activity);

            void OnActivityResumed(Activity activity);

            void OnActivityPaused(Activity activity);

            void OnActivityStopped(Activity activity);

            void OnActivitySaveInstanceState(Activity activity, Bundle outState);

            void OnActivityDestroyed(Activity activity);
        }
    }
}
