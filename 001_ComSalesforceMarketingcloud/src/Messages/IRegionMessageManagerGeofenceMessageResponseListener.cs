/*
 * Binds the Java GeofenceMessageResponseListener callback interface both ways, so C# code can
 * implement it and can also call a Java implementation. When a managed class implements the
 * interface, Java reaches it through the handler getter named in the Register attribute. That
 * getter hands out a cached delegate to the static n_ method, which finds the managed object
 * behind the Java this and forwards the call. A Java implementation seen from C# is wrapped in the
 * Invoker: its constructor checks the object's type and holds on to its class, and its method
 * looks up the Java method ID once and then calls through JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Salesforce.Marketingcloud.Messages.Geofence;

namespace Com.Salesforce.Marketingcloud.Messages
{
    /// <summary>
    /// Receives the geofence message response that the SDK gets from the server; register it
    /// with IRegionMessageManager.RegisterGeofenceMessageResponseListener.
    /// </summary>
    [Register("com/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener", "", "Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerGeofenceMessageResponseListenerInvoker")]
    public interface IRegionMessageManagerGeofenceMessageResponseListener : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The third Register argument names the static getter on the Invoker, in the
        /// MarketingCloudSdk assembly, that supplies the native callback delegate, so it must match
        /// that getter's name exactly.
        /// </summary>
        [Register("onGeofenceMessageResponse", "(Lcom/salesforce/marketingcloud/messages/geofence/GeofenceMessageResponse;)V", "GetOnGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerGeofenceMessageResponseListenerInvoker, MarketingCloudSdk")]
        void OnGeofenceMessageResponse(GeofenceMessageResponse p0);
    }

    /// <summary>
    /// Wraps a Java object that implements GeofenceMessageResponseListener; calls go to the
    /// Java method through JNI, and Java calls into a managed implementation arrive through the
    /// n_ callback.
    /// </summary>
    [Register("com/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener", DoNotGenerateAcw = true)]
    internal class IRegionMessageManagerGeofenceMessageResponseListenerInvoker : Java.Lang.Object, IRegionMessageManagerGeofenceMessageResponseListener
    {
        /// <summary>
        /// Keyed by the Java interface name; its JniPeerType is the interface class that Validate
        /// tests handles against.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener", typeof(IRegionMessageManagerGeofenceMessageResponseListenerInvoker));

        /// <summary>
        /// Global reference to the wrapped object's class, taken in the constructor and deleted in
        /// Dispose.
        /// </summary>
        private IntPtr class_ref;

        /// <summary>
        /// Static and built on first request, so one delegate serves every managed implementation.
        /// </summary>
        private static Delegate cb_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_;
        /// <summary>
        /// Kept per instance because it is resolved against class_ref, the wrapped object's own
        /// class; it stays zero until the first call.
        /// </summary>
        private IntPtr id_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_;

        private static IntPtr java_class_ref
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
            // This is the concrete class of the wrapped object, not the interface class that
            // java_class_ref returns.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static IRegionMessageManagerGeofenceMessageResponseListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IRegionMessageManagerGeofenceMessageResponseListener>(handle, transfer);
        }

        private static IntPtr Validate(IntPtr handle)
        {
            // Runs before the base constructor, so a handle of another Java type throws here
            // before any peer exists. For example, a java.lang.String handle gives a message
            // naming java.lang.String.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.messages.RegionMessageManager.GeofenceMessageResponseListener'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Zeroing after the delete makes a second Dispose skip the delete rather than free the
            // same global reference twice.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IRegionMessageManagerGeofenceMessageResponseListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that dies with the current JNI frame. It is
            // promoted to a global one that lives as long as the invoker, and the local copy is
            // freed at once.
            IntPtr localClass = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClass);
            JNIEnv.DeleteLocalRef(localClass);
        }

        private static Delegate GetOnGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_Handler()
        {
            // _JniMarshal_PPL_V matches n_'s shape: two pointers (the JNI environment and this),
            // one object reference, and a void return.
            if (cb_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ == null)
                cb_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_));
            return cb_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_;
        }

        /// <summary>
        /// Java-to-managed callback: resolves the managed peers without taking ownership of the
        /// handles and calls the implementation.
        /// </summary>
        private static void n_OnGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IRegionMessageManagerGeofenceMessageResponseListener instance = Java.Lang.Object.GetObject<IRegionMessageManagerGeofenceMessageResponseListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer, because Java keeps ownership of both references for the length of the
            // call.
            GeofenceMessageResponse p0 = Java.Lang.Object.GetObject<GeofenceMessageResponse>(native_p0, JniHandleOwnership.DoNotTransfer);
            instance.OnGeofenceMessageResponse(p0);
        }

        public unsafe void OnGeofenceMessageResponse(GeofenceMessageResponse p0)
        {
            // Looked up on the first call and reused afterwards; the concrete class implements the
            // interface method, so the lookup finds it there.
            if (id_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ == IntPtr.Zero)
                id_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ = JNIEnv.GetMethodID(class_ref, "onGeofenceMessageResponse", "(Lcom/salesforce/marketingcloud/messages/geofence/GeofenceMessageResponse;)V");
            JValue* args = stackalloc JValue[1];
            // A null response goes to Java as a null reference instead of being dereferenced.
            args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
            JNIEnv.CallVoidMethod(Handle, id_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_, args);
        }
    }
}
