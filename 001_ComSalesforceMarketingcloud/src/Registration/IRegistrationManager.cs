/*
 * Lets managed code read the device's registration from a Java RegistrationManager. An invoker
 * built around a Java object first checks the object's type, then keeps its class so that each
 * getter can look up its Java method id once and call it. Java reaches a managed implementation
 * through the handler names given in the Register attributes. Each Get…Handler builds and caches a
 * delegate to an n_ callback, which finds the managed object behind the Java reference and hands
 * its value back as a new Java string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Registration
{
    /// <summary>
    /// The device's registration with Marketing Cloud, reached through
    /// MarketingCloudSdk.RegistrationManager.
    /// </summary>
    [Register("com/salesforce/marketingcloud/registration/RegistrationManager", "", "Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker")]
    public interface IRegistrationManager : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The contact key the device is registered under; null until one is set.
        /// </summary>
        string ContactKey
        {
            // The third argument names the invoker handler and assembly used to connect
            // getContactKey when a managed type implements this interface.
            [Register("getContactKey", "()Ljava/lang/String;", "GetGetContactKeyHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, MarketingCloudSdk")]
            get;
        }

        /// <summary>
        /// The id the SDK gave this device.
        /// </summary>
        string DeviceId
        {
            [Register("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, MarketingCloudSdk")]
            get;
        }
    }

    /// <summary>
    /// Wraps a Java object that implements RegistrationManager; calls go to the Java methods through
    /// JNI, and Java calls into a managed implementation arrive through the n_ callbacks.
    /// </summary>
    [Register("com/salesforce/marketingcloud/registration/RegistrationManager", DoNotGenerateAcw = true)]
    internal class IRegistrationManagerInvoker : Java.Lang.Object, IRegistrationManager
    {
        /// <summary>
        /// Peer-member table for the interface type itself; Validate checks instances against its
        /// class handle.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/registration/RegistrationManager", typeof(IRegistrationManagerInvoker));

        /// <summary>
        /// Global reference to the wrapped object's class, taken in the constructor and deleted in
        /// Dispose.
        /// </summary>
        private IntPtr class_ref;

        /// <summary>
        /// Callback delegates are static and shared by all instances, while method ids are per
        /// instance because they are looked up on each object's own class.
        /// </summary>
        private static Delegate cb_getContactKey;
        private IntPtr id_getContactKey;
        private static Delegate cb_getDeviceId;
        private IntPtr id_getDeviceId;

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

        /// <summary>
        /// Returns the wrapped object's concrete class rather than the interface, so base-class JNI
        /// lookups resolve against it.
        /// </summary>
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

        /// <summary>
        /// Turns a raw JNI handle into the managed interface; the transfer mode decides who
        /// releases the handle.
        /// </summary>
        public static IRegistrationManager GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IRegistrationManager>(handle, transfer);
        }

        private static IntPtr Validate(IntPtr handle)
        {
            // Runs before the base constructor, so a handle of the wrong Java type fails with
            // InvalidCastException before any wrapper exists.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.registration.RegistrationManager'.");
            return handle;
        }

        /// <summary>
        /// Deletes the class reference at most once and zeroes the field, so a second Dispose skips
        /// the delete before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IRegistrationManagerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference, which is promoted to a global one that
            // outlives this call; the local one is then freed.
            IntPtr localClass = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClass);
            JNIEnv.DeleteLocalRef(localClass);
        }

        private static Delegate GetGetContactKeyHandler()
        {
            // Created on the first request and reused for every later one.
            if (cb_getContactKey == null)
                cb_getContactKey = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetContactKey));
            return cb_getContactKey;
        }

        private static IntPtr n_GetContactKey(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer, because the reference belongs to the Java caller and must not be
            // taken over or released here.
            IRegistrationManager instance = Java.Lang.Object.GetObject<IRegistrationManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The value goes back to Java as a string reference created here.
            return JNIEnv.NewString(instance.ContactKey);
        }

        public string ContactKey
        {
            get
            {
                // The method id is looked up once per instance, on the object's class, then
                // reused.
                if (id_getContactKey == IntPtr.Zero)
                    id_getContactKey = JNIEnv.GetMethodID(class_ref, "getContactKey", "()Ljava/lang/String;");
                // The call returns a local string reference; TransferLocalRef converts it to a
                // managed string and releases that reference.
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getContactKey), JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetGetDeviceIdHandler()
        {
            if (cb_getDeviceId == null)
                cb_getDeviceId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDeviceId));
            return cb_getDeviceId;
        }

        private static IntPtr n_GetDeviceId(IntPtr jnienv, IntPtr native__this)
        {
            // Same path as n_GetContactKey, reading DeviceId instead.
            IRegistrationManager instance = Java.Lang.Object.GetObject<IRegistrationManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(instance.DeviceId);
        }

        public string DeviceId
        {
            get
            {
                if (id_getDeviceId == IntPtr.Zero)
                    id_getDeviceId = JNIEnv.GetMethodID(class_ref, "getDeviceId", "()Ljava/lang/String;");
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getDeviceId), JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
