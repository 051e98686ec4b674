/*
 * Binds the Java PushMessageManager interface, which has a push-token property and an EnablePush
 * call. Each of the three Java methods has a static handler getter that caches a delegate for an
 * n_ method, so Java can call a managed implementation. A Java implementation reached from C# is
 * wrapped in the Invoker. Its constructor validates the type and holds the class, and its members
 * resolve each method ID on first use and call through JNI. In the setter, the temporary Java
 * string is freed in a finally block whatever the call does.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages.Push
{
    /// <summary>
    /// Push messaging control of the SDK, reached through MarketingCloudSdk.PushMessageManager.
    /// </summary>
    [Register("com/salesforce/marketingcloud/messages/push/PushMessageManager", "", "Com.Salesforce.Marketingcloud.Messages.Push.IPushMessageManagerInvoker")]
    public interface IPushMessageManager : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The push (FCM) token the SDK registers the device with.
        /// </summary>
        string PushToken
        {
            // The getter and setter are two separate Java methods, so each has its own
            // registration and handler getter.
            [Register("getPushToken", "()Ljava/lang/String;", "GetGetPushTokenHandler:Com.Salesforce.Marketingcloud.Messages.Push.IPushMessageManagerInvoker, MarketingCloudSdk")]
            get;
            [Register("setPushToken", "(Ljava/lang/String;)V", "GetSetPushToken_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Messages.Push.IPushMessageManagerInvoker, MarketingCloudSdk")]
            set;
        }

        /// <summary>
        /// Turns push messaging on; Java returns whether it is now on.
        /// </summary>
        [Register("enablePush", "()Z", "GetEnablePushHandler:Com.Salesforce.Marketingcloud.Messages.Push.IPushMessageManagerInvoker, MarketingCloudSdk")]
        bool EnablePush();
    }

    /// <summary>
    /// Wraps a Java object that implements PushMessageManager; calls go to the Java methods through
    /// JNI, and Java calls into a managed implementation arrive through the n_ callbacks.
    /// </summary>
    [Register("com/salesforce/marketingcloud/messages/push/PushMessageManager", DoNotGenerateAcw = true)]
    internal class IPushMessageManagerInvoker : Java.Lang.Object, IPushMessageManager
    {
        /// <summary>
        /// Keyed by the Java interface name; Validate checks handles against the class it resolves.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/push/PushMessageManager", typeof(IPushMessageManagerInvoker));

        /// <summary>
        /// Global reference to the wrapped object's class, taken in the constructor and deleted in
        /// Dispose.
        /// </summary>
        private IntPtr class_ref;

        /// <summary>
        /// Each cb_ field is static and built on first request; each id_ field is per instance and
        /// resolved against class_ref.
        /// </summary>
        private static Delegate cb_getPushToken;
        private IntPtr id_getPushToken;
        private static Delegate cb_setPushToken_Ljava_lang_String_;
        private IntPtr id_setPushToken_Ljava_lang_String_;
        private static Delegate cb_enablePush;
        private IntPtr id_enablePush;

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

        public static IPushMessageManager GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IPushMessageManager>(handle, transfer);
        }

        private static IntPtr Validate(IntPtr handle)
        {
            // Runs in the base-constructor argument, so a handle of another Java type throws
            // before any peer exists.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.messages.push.PushMessageManager'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Set to zero after deletion so a repeated Dispose does not free the global reference
            // twice.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IPushMessageManagerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The local class reference only lasts for the current JNI frame, so a global one is
            // kept for the invoker's life and the local one is freed.
            IntPtr localClass = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClass);
            JNIEnv.DeleteLocalRef(localClass);
        }

        private static Delegate GetGetPushTokenHandler()
        {
            // _JniMarshal_PP_L: environment and this pointers in, one object reference out.
            if (cb_getPushToken == null)
                cb_getPushToken = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPushToken));
            return cb_getPushToken;
        }

        private static IntPtr n_GetPushToken(IntPtr jnienv, IntPtr native__this)
        {
            IPushMessageManager instance = Java.Lang.Object.GetObject<IPushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed string becomes a new Java string whose reference is handed back to Java
            // as the result.
            return JNIEnv.NewString(instance.PushToken);
        }

        private static Delegate GetSetPushToken_Ljava_lang_String_Handler()
        {
            if (cb_setPushToken_Ljava_lang_String_ == null)
                cb_setPushToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetPushToken_Ljava_lang_String_));
            return cb_setPushToken_Ljava_lang_String_;
        }

        private static void n_SetPushToken_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            IPushMessageManager instance = Java.Lang.Object.GetObject<IPushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer, because the string argument still belongs to the Java caller.
            instance.PushToken = JNIEnv.GetString(native_value, JniHandleOwnership.DoNotTransfer);
        }

        public unsafe string PushToken
        {
            get
            {
                if (id_getPushToken == IntPtr.Zero)
                    id_getPushToken = JNIEnv.GetMethodID(class_ref, "getPushToken", "()Ljava/lang/String;");
                // TransferLocalRef lets GetString release the returned local reference after
                // copying it, so repeated reads do not pile up references.
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getPushToken), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (id_setPushToken_Ljava_lang_String_ == IntPtr.Zero)
                    id_setPushToken_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setPushToken", "(Ljava/lang/String;)V");
                IntPtr native_value = JNIEnv.NewString(value);
                // The finally block frees the string reference even when the Java method throws.
                try
                {
                    JValue* args = stackalloc JValue[1];
                    args[0] = new JValue(native_value);
                    JNIEnv.CallVoidMethod(Handle, id_setPushToken_Ljava_lang_String_, args);
                }
                finally
                {
                    // The Java string was made for this call only, so it is released here.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        private static Delegate GetEnablePushHandler()
        {
            // _JniMarshal_PP_Z: environment and this pointers in, a boolean out.
            if (cb_enablePush == null)
                cb_enablePush = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_EnablePush));
            return cb_enablePush;
        }

        private static bool n_EnablePush(IntPtr jnienv, IntPtr native__this)
        {
            IPushMessageManager instance = Java.Lang.Object.GetObject<IPushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.EnablePush();
        }

        public unsafe bool EnablePush()
        {
            if (id_enablePush == IntPtr.Zero)
                id_enablePush = JNIEnv.GetMethodID(class_ref, "enablePush", "()Z");
            // The ()Z descriptor means a Java boolean comes back, read with CallBooleanMethod.
            return JNIEnv.CallBooleanMethod(Handle, id_enablePush);
        }
    }
}
