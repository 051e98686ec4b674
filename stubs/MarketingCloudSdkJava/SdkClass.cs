// Stand-in for the Java Marketing Cloud SDK: the static side of
// com.salesforce.marketingcloud.MarketingCloudSdk (log level and listener, init, requestSdk,
// getInstance). Plain: init keeps the config and tells its listener on the main thread that the SDK
// is usable; no server is contacted.
using System;
using System.Collections.Generic;
using Android.OS;
using Java.Interop;

namespace MarketingCloudSdkJava
{
    /// <summary>
    /// The class MarketingCloudSdk: one SDK per process.
    /// </summary>
    public sealed class SdkClass : JavaClass
    {
        public const string Tag = "MarketingCloudSdk";

        // android.util.Log priorities, as the SDK's log level and listener use them.
        private const int Debug = 3;
        private const int Info = 4;
        private const int Error = 6;

        public static readonly SdkClass Instance = new SdkClass();

        private readonly object gate = new object();
        private readonly List<JavaInstance> waiting = new List<JavaInstance>();
        private int logLevel = Error;
        private JavaInstance logListener;
        private bool ready;

        private SdkClass()
            : base("com/salesforce/marketingcloud/MarketingCloudSdk", "java/lang/Object")
        {
        }

        /// <summary>
        /// The SDK made by init; null before.
        /// </summary>
        public Sdk Sdk { get; private set; }

        public override object InvokeStatic(string member, object[] args)
        {
            switch (member)
            {
                case "getLogLevel.()I":
                    return logLevel;
                case "setLogLevel.(I)V":
                    logLevel = (int)args[0];
                    return null;
                case "setLogListener.(Lcom/salesforce/marketingcloud/MCLogListener;)V":
                    logListener = (JavaInstance)args[0];
                    return null;
                case "init.(Landroid/content/Context;Lcom/salesforce/marketingcloud/MarketingCloudConfig;Lcom/salesforce/marketingcloud/MarketingCloudSdk$InitializationListener;)V":
                    Init((MarketingCloudConfig)args[1], (JavaInstance)args[2]);
                    return null;
                case "requestSdk.(Lcom/salesforce/marketingcloud/MarketingCloudSdk$WhenReadyListener;)V":
                    RequestSdk((JavaInstance)args[0]);
                    return null;
                case "getInstance.()Lcom/salesforce/marketingcloud/MarketingCloudSdk;":
                    return Sdk ?? throw new InvalidOperationException("MarketingCloudSdk.init has not been called");
                default:
                    return base.InvokeStatic(member, args);
            }
        }

        /// <summary>
        /// Keeps the config (the SDK itself, with its push token and registration, is made once
        /// per process) and tells the listener the outcome on the main thread, then hands the SDK
        /// to those waiting for it.
        /// </summary>
        private void Init(MarketingCloudConfig config, JavaInstance listener)
        {
            lock (gate)
            {
                Sdk = Sdk ?? new Sdk();
                Sdk.Config = config;
            }
            Log(Info, "init: application " + config.ApplicationId + ", server " + config.MarketingCloudServerUrl);
            OnMainThread(() =>
            {
                listener?.Invoke("complete.(Lcom/salesforce/marketingcloud/InitializationStatus;)V", InitializationStatus.Success());
                List<JavaInstance> toTell;
                lock (gate)
                {
                    ready = true;
                    toTell = new List<JavaInstance>(waiting);
                    waiting.Clear();
                }
                foreach (JavaInstance waiter in toTell)
                    TellReady(waiter);
            });
        }

        /// <summary>
        /// Hands the SDK to the listener on the main thread once init has completed.
        /// </summary>
        private void RequestSdk(JavaInstance listener)
        {
            lock (gate)
            {
                if (!ready)
                {
                    waiting.Add(listener);
                    return;
                }
            }
            OnMainThread(() => TellReady(listener));
        }

        private void TellReady(JavaInstance listener)
        {
            listener.Invoke("ready.(Lcom/salesforce/marketingcloud/MarketingCloudSdk;)V", Sdk);
        }

        /// <summary>
        /// Writes to the device log and, at or above the log level, to the log listener.
        /// </summary>
        internal void Log(int priority, string message)
        {
            if (priority >= Error)
                Android.Util.Log.Error(Tag, message);
            else if (priority >= Info)
                Android.Util.Log.Info(Tag, message);
            else
                Android.Util.Log.Debug(Tag, message);
            JavaInstance listener = logListener;
            if (listener != null && priority >= logLevel)
                listener.Invoke("out.(ILjava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", priority, Tag, message, null);
        }

        internal void LogDebug(string message)
        {
            Log(Debug, message);
        }

        internal void LogInfo(string message)
        {
            Log(Info, message);
        }

        private static void OnMainThread(Action action)
        {
            if (Looper.MainLooper == null)
                action();
            else
                new Handler(Looper.MainLooper).Post(action);
        }
    }
}
