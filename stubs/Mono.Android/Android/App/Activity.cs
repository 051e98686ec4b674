// Stand-in for android.app.Activity as bound by the Android runtime (Mono.Android). The stand-in
// host drives the lifecycle through Instrumentation, as the system does; the base lifecycle
// methods tell the registered lifecycle callbacks, as Android's do. No screen exists, so the
// window only keeps what is set on it.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// A screen of the app.
    /// </summary>
    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : ContextWrapper
    {
        #region Fields

        private readonly List<Application.IActivityLifecycleCallbacks> callbacks = new List<Application.IActivityLifecycleCallbacks>();
        private Window window;
        private Thread uiThread;
        private SynchronizationContext uiContext;

        #endregion

        #region Constructors

        public Activity()
        {
            Intent = new Intent("android.intent.action.MAIN");
        }

        #endregion

        #region Properties

        public Application Application
        {
            get { return Application.Current; }
        }

        public override Context ApplicationContext
        {
            get { return Application; }
        }

        /// <summary>
        /// The intent that started this activity: the launcher's MAIN intent unless set.
        /// </summary>
        public Intent Intent { get; set; }

        /// <summary>
        /// The activity's window, made on first use.
        /// </summary>
        public Window Window
        {
            get
            {
                if (window == null)
                    window = new Window(this);
                return window;
            }
        }

        /// <summary>
        /// True once Finish has been called.
        /// </summary>
        public bool IsFinishing { get; private set; }

        #endregion

        #region Methods

        public void RegisterActivityLifecycleCallbacks(Application.IActivityLifecycleCallbacks callback)
        {
            lock (callbacks)
            {
                callbacks.Add(callback);
            }
        }

        public void UnregisterActivityLifecycleCallbacks(Application.IActivityLifecycleCallbacks callback)
        {
            lock (callbacks)
            {
                callbacks.Remove(callback);
            }
        }

        /// <summary>
        /// Runs the action now when called on the UI thread, otherwise posts it to the UI thread's
        /// synchronization context; with no context known yet it runs now.
        /// </summary>
        public void RunOnUiThread(Action action)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));
            SynchronizationContext context = uiContext;
            if (Thread.CurrentThread == uiThread || context == null)
                action();
            else
                context.Post(state => action(), null);
        }

        /// <summary>
        /// Ends the activity; the host stops it once this is set.
        /// </summary>
        public virtual void Finish()
        {
            IsFinishing = true;
        }

        #endregion

        #region Lifecycle

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
            NoteUiThread();
            Dispatch(callback => callback.OnActivityCreated(this, savedInstanceState));
        }

        protected internal virtual void OnStart()
        {
            NoteUiThread();
            Dispatch(callback => callback.OnActivityStarted(this));
        }

        protected internal virtual void OnResume()
        {
            NoteUiThread();
            Dispatch(callback => callback.OnActivityResumed(this));
        }

        protected internal virtual void OnPause()
        {
            Dispatch(callback => callback.OnActivityPaused(this));
        }

        protected internal virtual void OnStop()
        {
            Dispatch(callback => callback.OnActivityStopped(this));
        }

        protected internal virtual void OnDestroy()
        {
            Dispatch(callback => callback.OnActivityDestroyed(this));
        }

        protected internal virtual void OnNewIntent(Intent intent)
        {
        }

        /// <summary>
        /// The back key: ends the activity unless a subclass handles it.
        /// </summary>
        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        /// <summary>
        /// The lifecycle runs on the UI thread; its thread and synchronization context are kept
        /// for RunOnUiThread.
        /// </summary>
        private void NoteUiThread()
        {
            uiThread = Thread.CurrentThread;
            SynchronizationContext context = SynchronizationContext.Current;
            if (context != null)
                uiContext = context;
        }

        /// <summary>
        /// Tells the application's callbacks and then this activity's own.
        /// </summary>
        private void Dispatch(Action<Application.IActivityLifecycleCallbacks> call)
        {
            foreach (Application.IActivityLifecycleCallbacks callback in Application.GetActivityLifecycleCallbacks())
                call(callback);
            Application.IActivityLifecycleCallbacks[] own;
            lock (callbacks)
            {
                own = callbacks.ToArray();
            }
            foreach (Application.IActivityLifecycleCallbacks callback in own)
                call(callback);
        }

        #endregion
    }
}
