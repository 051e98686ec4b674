/*
 * Binds the Java entry point of the SDK. Static members call Java static methods through one
 * member table to start the SDK, to ask for it once it is ready, to fetch the current instance and
 * to control logging. Instance members make nonvirtual calls on the SDK object and wrap the
 * managers they return as managed interfaces. Listener arguments are cast to Java.Lang.Object to
 * reach their JNI handles, so managed listener implementations must derive from it. Each call that
 * passes managed wrappers keeps them alive until the Java call has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud
{
    /// <summary>
    /// Managed peer for the Java MarketingCloudSdk: the SDK's entry point. Init starts it once per
    /// process; RequestSdk and Instance reach the started SDK.
    /// </summary>
    [Register("com/salesforce/marketingcloud/MarketingCloudSdk", DoNotGenerateAcw = true)]
    public sealed partial class MarketingCloudSdk : Java.Lang.Object
    {
        /// <summary>
        /// Member table bound to the Java class; both static and instance calls below are resolved
        /// through it by "name.signature" keys.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/MarketingCloudSdk", typeof(MarketingCloudSdk));

        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java SDK object; managed code gets instances only from Instance or
        /// from a ready listener.
        /// </summary>
        internal MarketingCloudSdk(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        #region Static members

        /// <summary>
        /// The started SDK. Read it only after Init; RequestSdk waits for it instead.
        /// </summary>
        public static unsafe MarketingCloudSdk Instance
        {
            [Register("getInstance", "()Lcom/salesforce/marketingcloud/MarketingCloudSdk;", "")]
            get
            {
                // Static call with no arguments; the result is a fresh local reference.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("getInstance.()Lcom/salesforce/marketingcloud/MarketingCloudSdk;", null);
                // A zero handle yields null; otherwise TransferLocalRef hands the local reference
                // to the peer.
                return Java.Lang.Object.GetObject<MarketingCloudSdk>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Lowest android.util.Log priority that the SDK passes to its log listener.
        /// </summary>
        public static unsafe int LogLevel
        {
            [Register("getLogLevel", "()I", "")]
            get
            {
                // Read from Java on every access; the managed side keeps no copy.
                return _members.StaticMethods.InvokeInt32Method("getLogLevel.()I", null);
            }
            [Register("setLogLevel", "(I)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // Passed as a JNI int without any range check here.
                args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod("setLogLevel.(I)V", args);
            }
        }

        /// <summary>
        /// Sets the sink of the SDK's log lines; null stops logging to it.
        /// </summary>
        [Register("setLogListener", "(Lcom/salesforce/marketingcloud/MCLogListener;)V", "")]
        public static unsafe void SetLogListener(IMCLogListener p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // The explicit cast throws InvalidCastException for a listener that does not
                // derive from Java.Lang.Object, before Java is called; null is passed as a null
                // reference.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.StaticMethods.InvokeVoidMethod("setLogListener.(Lcom/salesforce/marketingcloud/MCLogListener;)V", args);
            }
            finally
            {
                // Keeps the listener wrapper reachable until Java has received its handle.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Starts the SDK with the given config; the listener gets the outcome once it is known.
        /// </summary>
        [Register("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/MarketingCloudConfig;Lcom/salesforce/marketingcloud/MarketingCloudSdk$InitializationListener;)V", "")]
        public static unsafe void Init(Android.Content.Context p0, MarketingCloudConfig p1, IInitializationListener p2)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // Context and config are passed by their existing handles, or as null references.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
                // Same cast as SetLogListener: the listener must derive from Java.Lang.Object.
                args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : ((Java.Lang.Object)p2).Handle);
                _members.StaticMethods.InvokeVoidMethod("init.(Landroid/content/Context;Lcom/salesforce/marketingcloud/MarketingCloudConfig;Lcom/salesforce/marketingcloud/MarketingCloudSdk$InitializationListener;)V", args);
            }
            finally
            {
                // Only the raw handles sit in the argument buffer, so the wrappers are kept alive
                // until the call returns.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// Hands the SDK to the listener once it is ready, at once if it already is.
        /// </summary>
        [Register("requestSdk", "(Lcom/salesforce/marketingcloud/MarketingCloudSdk$WhenReadyListener;)V", "")]
        public static unsafe void RequestSdk(IWhenReadyListener p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null listener is not rejected here and reaches Java as a null reference.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.StaticMethods.InvokeVoidMethod("requestSdk.(Lcom/salesforce/marketingcloud/MarketingCloudSdk$WhenReadyListener;)V", args);
            }
            finally
            {
                // Without this, the listener could be collected while only its raw handle sits in
                // the buffer during the call.
                GC.KeepAlive(p0);
            }
        }

        #endregion

        #region Instance members

        /// <summary>
        /// Push messaging control (push token, enabling push).
        /// </summary>
        public unsafe global::Com.Salesforce.Marketingcloud.Messages.Push.IPushMessageManager PushMessageManager
        {
            [Register("getPushMessageManager", "()Lcom/salesforce/marketingcloud/messages/push/PushMessageManager;", "")]
            get
            {
                // Nonvirtual call on this SDK object; the returned local reference is adopted by
                // the wrapper.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getPushMessageManager.()Lcom/salesforce/marketingcloud/messages/push/PushMessageManager;", this, null);
                // Wrapped as the managed interface, so a Java object without a managed peer gets
                // an invoker.
                return Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Push.IPushMessageManager>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The device's registration (contact key, device id).
        /// </summary>
        public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager RegistrationManager
        {
            [Register("getRegistrationManager", "()Lcom/salesforce/marketingcloud/registration/RegistrationManager;", "")]
            get
            {
                // Same pattern as PushMessageManager: a nonvirtual getter call, with the result
                // wrapped as the managed interface.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getRegistrationManager.()Lcom/salesforce/marketingcloud/registration/RegistrationManager;", this, null);
                // TransferLocalRef lets the wrapper take over the local reference, so the caller
                // must not delete it.
                return Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        #endregion
    }
}
