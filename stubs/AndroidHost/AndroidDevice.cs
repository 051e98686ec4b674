// Stand-in for the Android system's part in starting the app: it installs the Java libraries that
// come with the app, prepares the UI thread (the main looper), creates MainActivity there and moves
// it through OnCreate, OnStart and OnResume, as Android does when the launcher icon is tapped.
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using MarketingCloudSdkJava;
using Operator.Website.NativeApp.Droid;

namespace AndroidHost
{
    public sealed class AndroidDevice
    {
        private readonly Instrumentation instrumentation = new Instrumentation();
        private Thread uiThread;
        private Handler mainHandler;

        public MainActivity Activity { get; private set; }

        /// <summary>
        /// Installs the app's Java libraries, starts the UI thread and launches the app's
        /// MainActivity on it.
        /// </summary>
        public static AndroidDevice Start()
        {
            // The app's package carries the Marketing Cloud SDK's Java classes, which its binding
            // (001) calls.
            MarketingCloudLibrary.Install();

            var device = new AndroidDevice();
            using (var ready = new ManualResetEventSlim())
            {
                device.uiThread = new Thread(() =>
                {
                    Looper.PrepareMainLooper();
                    device.mainHandler = new Handler(Looper.MainLooper);
                    ready.Set();
                    Looper.Loop();
                }) { Name = "main" };
                device.uiThread.Start();
                ready.Wait();
            }

            device.RunOnUiThread(() =>
            {
                device.Activity = new MainActivity();
                device.instrumentation.CallActivityOnCreate(device.Activity, null);
                device.instrumentation.CallActivityOnStart(device.Activity);
                device.instrumentation.CallActivityOnResume(device.Activity);
            }).Wait();
            return device;
        }

        /// <summary>
        /// Runs the action on the UI thread and completes when it has run.
        /// </summary>
        public Task RunOnUiThread(Action action)
        {
            return RunOnUiThread(() =>
            {
                action();
                return Task.FromResult(true);
            });
        }

        /// <summary>
        /// Runs the function on the UI thread, awaiting its task there, and gives its result.
        /// </summary>
        public Task<T> RunOnUiThread<T>(Func<Task<T>> function)
        {
            var result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            mainHandler.Post(async () =>
            {
                try
                {
                    result.SetResult(await function());
                }
                catch (Exception e)
                {
                    result.SetException(e);
                }
            });
            return result.Task;
        }

        /// <summary>
        /// Pauses, stops and destroys the activity, then ends the UI thread.
        /// </summary>
        public void Stop()
        {
            RunOnUiThread(() =>
            {
                instrumentation.CallActivityOnPause(Activity);
                instrumentation.CallActivityOnStop(Activity);
                instrumentation.CallActivityOnDestroy(Activity);
            }).Wait();
            Looper.MainLooper.Quit();
            uiThread.Join();
        }
    }
}
