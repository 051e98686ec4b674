/*
 * Binds the Java ProximityMessageResponseListener callback interface in both directions. A C#
 * implementation is called from Java through the handler getter named in the Register attribute.
 * That getter returns a cached delegate for the static n_ method, which resolves the managed
 * object for the Java this and passes the response on. A Java implementation used from C# is
 * wrapped in the Invoker. Its constructor rejects handles of the wrong Java type and keeps a
 * global reference to their class, and its method resolves the Java method ID lazily before
 * calling through JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Salesforce.Marketingcloud.Messages.Proximity;

namespace Com.Salesforce.Marketingcloud.Messages
{
    /// <summary>
    /// Receives the proximity (beacon) message response that the SDK gets from the server;
    /// register it with IRegionMessageManager.RegisterProximityMessageResponseListener.
    /// </summary>
    [Register("com/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener", "", "Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerProximityMessageResponseListenerInvoker")]
    public interface IRegionMessageManagerProximityMessageResponseListener : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The handler string names the Invoker's static getter and the MarketingCloudSdk assembly,
        /// so renaming that getter breaks registration of managed implementations.
        /// </summary>
        [Register("onProximityMessageResponse", "(Lcom/salesforce/marketingcloud/messages/proximity/ProximityMessageResponse;)V", "GetOnProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerProximityMessageResponseListenerInvoker, MarketingCloudSdk")]
        void OnProximityMessageResponse(ProximityMessageResponse p0);
    }

    /// <summary>
    /// Wraps a Java object that implements ProximityMessageResponseListener; calls go to the
    /// Java method through JNI, and Java calls into a managed implementation arrive through the
    /// n_ callback.
    /// </summary>
    [Register("com/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener", DoNotGenerateAcw = true)]
    internal class IRegionMessageManagerProximityMessageResponseListenerInvoker : Java.Lang.Object, IRegionMessageManagerProximityMessageResponseListener
    {
        /// <summary>
        /// The Java interface name ties this type to its Java peer; JniPeerType gives the interface
        /// class that Validate uses.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener", typeof(IRegionMessageManagerProximityMessageResponseListenerInvoker));

        /// <summary>
        /// Global reference to the wrapped object's class, taken in the constructor and deleted in
        /// Dispose.
        /// </summary>
        private IntPtr class_ref;

        /// <summary>
        /// One delegate per process, created the first time its getter is asked.
        /// </summary>
        private static Delegate cb_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_;
        /// <summary>
        /// Per-instance cache, resolved against this invoker's class_ref and zero until the first
        /// call.
        /// </summary>
        private IntPtr id_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_;

        private static IntPtr java_class_ref
        {
            // Returns the interface class, whereas ThresholdClass returns the wrapped object's
            // concrete class.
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
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static IRegionMessageManagerProximityMessageResponseListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IRegionMessageManagerProximityMessageResponseListener>(handle, transfer);
        }

        private static IntPtr Validate(IntPtr handle)
        {
            // Evaluated in the base-constructor argument, so a handle of an unrelated Java type
            // throws InvalidCastException before the peer is set up, and the message names the
            // object's real class.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.messages.RegionMessageManager.ProximityMessageResponseListener'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Resetting to zero afterwards keeps a repeated Dispose from deleting the global
            // reference again.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IRegionMessageManagerProximityMessageResponseListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The local class reference is only valid in the current JNI frame, so a global
            // reference is taken for the invoker's lifetime and the local one is released straight
            // away.
            IntPtr localClass = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClass);
            JNIEnv.DeleteLocalRef(localClass);
        }

        private static Delegate GetOnProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_Handler()
        {
            // _JniMarshal_PPL_V fits n_: the environment and this pointers, one object reference,
            // and no return value.
            if (cb_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ == null)
                cb_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_));
            return cb_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_;
        }

        /// <summary>
        /// Java-to-managed callback: resolves the managed peers without taking ownership of the
        /// handles and calls the implementation.
        /// </summary>
        private static void n_OnProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IRegionMessageManagerProximityMessageResponseListener instance = Java.Lang.Object.GetObject<IRegionMessageManagerProximityMessageResponseListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Neither reference is taken over, since Java still owns them while the call runs.
            ProximityMessageResponse p0 = Java.Lang.Object.GetObject<ProximityMessageResponse>(native_p0, JniHandleOwnership.DoNotTransfer);
            instance.OnProximityMessageResponse(p0);
        }

        public unsafe void OnProximityMessageResponse(ProximityMessageResponse p0)
        {
            // The lookup runs once per invoker, against the concrete class that implements the
            // interface method.
            if (id_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ == IntPtr.Zero)
                id_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ = JNIEnv.GetMethodID(class_ref, "onProximityMessageResponse", "(Lcom/salesforce/marketingcloud/messages/proximity/ProximityMessageResponse;)V");
            JValue* args = stackalloc JValue[1];
            // A null response is sent as a null Java reference rather than being dereferenced.
            args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
            JNIEnv.CallVoidMethod(Handle, id_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_, args);
        }
    }
}
