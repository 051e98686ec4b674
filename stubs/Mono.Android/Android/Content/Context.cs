// Stand-in for android.content.Context and ContextWrapper as bound by the Android runtime
// (Mono.Android). Plain: there is one app in the process and no other activity to start, so a
// start request is written to the device log, as ActivityManager logs it, and goes no further.
using System;
using Android.App;
using Android.Runtime;
using Android.Util;

namespace Android.Content
{
    /// <summary>
    /// Access to the app's environment.
    /// </summary>
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";

        protected Context()
        {
        }

        /// <summary>
        /// The system service of that name; only the input method service exists here.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return name == InputMethodService ? new Android.Views.InputMethods.InputMethodManager() : null;
        }

        /// <summary>
        /// The context of the process's single Application.
        /// </summary>
        public virtual Context ApplicationContext
        {
            get { return Application.Current; }
        }

        /// <summary>
        /// Asks the system to start the activity the intent names; logged, since none exists here.
        /// </summary>
        public virtual void StartActivity(Intent intent)
        {
            if (intent == null)
                throw new ArgumentNullException(nameof(intent));
            Log.Info("ActivityManager", "START u0 " + intent);
        }
    }

    /// <summary>
    /// Base of Activity, Application and Service.
    /// </summary>
    [Register("android/content/ContextWrapper", DoNotGenerateAcw = true)]
    public class ContextWrapper : Context
    {
        protected ContextWrapper()
        {
        }
    }
}
