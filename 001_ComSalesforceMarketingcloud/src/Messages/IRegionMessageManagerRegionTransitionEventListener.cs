/*
 * Binds the Java RegionTransitionEventListener interface, whose one method takes an int and a
 * Region. A C# implementation is reached from Java through the handler getter named in the
 * Register attribute. That getter caches a delegate for the static n_ method, which turns the Java
 * this and the region into managed objects and calls the implementation. A Java implementation
 * used from C# is wrapped in the Invoker, which checks the handle's type, keeps its class alive
 * with a global reference, and calls the Java method through JNI with its ID cached after the
 * first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages
{
    /// <summary>
    /// Told when the device enters or leaves a region; the int is the transition kind and the
    /// region is the one crossed. Register it with
    /// IRegionMessageManager.RegisterRegionTransitionEventListener.
    /// </summary>
    [Register("com/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener", "", "Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerRegionTransitionEventListenerInvoker")]
    public interface IRegionMessageManagerRegionTransitionEventListener : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The signature (ILcom/.../Region;)V fixes the argument order: int first, Region second.
        /// </summary>
        [Register("onTransitionEvent", "(ILcom/salesforce/marketingcloud/messages/Region;)V", "GetOnTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerRegionTransitionEventListenerInvoker, MarketingCloudSdk")]
        void OnTransitionEvent(int p0, Region p1);
    }

    /// <summary>
    /// Wraps a Java object that implements RegionTransitionEventListener; calls go to the Java
    /// method through JNI, and Java calls into a managed implementation arrive through the n_
    /// callback.
    /// </summary>
    [Register("com/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener", DoNotGenerateAcw = true)]
    internal class IRegionMessageManagerRegionTransitionEventListenerInvoker : Java.Lang.Object, IRegionMessageManagerRegionTransitionEventListener
    {
        /// <summary>
        /// Maps this type to the Java interface; JniPeerType yields the interface class used by
        /// Validate.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener", typeof(IRegionMessageManagerRegionTransitionEventListenerInvoker));

        /// <summary>
        /// Global reference to the wrapped object's class, taken in the constructor and deleted in
        /// Dispose.
        /// </summary>
        private IntPtr class_ref;

        /// <summary>
        /// Static and lazily built, so every managed implementation shares one delegate.
        /// </summary>
        private static Delegate cb_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_;
        /// <summary>
        /// Per instance, since it comes from class_ref, and zero until OnTransitionEvent first
        /// runs.
        /// </summary>
        private IntPtr id_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_;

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
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static IRegionMessageManagerRegionTransitionEventListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IRegionMessageManagerRegionTransitionEventListener>(handle, transfer);
        }

        private static IntPtr Validate(IntPtr handle)
        {
            // Runs before the base constructor, so a wrong-typed handle fails with
            // InvalidCastException before a peer is made.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.messages.RegionMessageManager.RegionTransitionEventListener'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Zeroing after the delete means a second Dispose deletes nothing.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IRegionMessageManagerRegionTransitionEventListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The local class reference is turned into a global one so it survives past the
            // current JNI frame, and then the local one is freed.
            IntPtr localClass = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClass);
            JNIEnv.DeleteLocalRef(localClass);
        }

        private static Delegate GetOnTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_Handler()
        {
            // _JniMarshal_PPIL_V mirrors n_: the environment and this pointers, an int, an object
            // reference, and a void return.
            if (cb_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ == null)
                cb_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIL_V(n_OnTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_));
            return cb_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_;
        }

        /// <summary>
        /// Java-to-managed callback: resolves the managed peers without taking ownership of the
        /// handles and calls the implementation.
        /// </summary>
        private static void n_OnTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            IRegionMessageManagerRegionTransitionEventListener instance = Java.Lang.Object.GetObject<IRegionMessageManagerRegionTransitionEventListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Only the region needs a peer; the int arrives as a plain value. DoNotTransfer leaves
            // ownership with Java.
            Region p1 = Java.Lang.Object.GetObject<Region>(native_p1, JniHandleOwnership.DoNotTransfer);
            instance.OnTransitionEvent(p0, p1);
        }

        public unsafe void OnTransitionEvent(int p0, Region p1)
        {
            // Resolved once against the wrapped object's class and reused.
            if (id_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ == IntPtr.Zero)
                id_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ = JNIEnv.GetMethodID(class_ref, "onTransitionEvent", "(ILcom/salesforce/marketingcloud/messages/Region;)V");
            // The two slots follow the Java signature order; a null region goes across as a null
            // reference.
            JValue* args = stackalloc JValue[2];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1 == null ? IntPtr.Zero : p1.Handle);
            JNIEnv.CallVoidMethod(Handle, id_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_, args);
        }
    }
}
