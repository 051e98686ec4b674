/*
 * Bridges the Java log-listener interface and managed code in both directions. When Java hands
 * over an object implementing it, the constructor checks the object's class and keeps a global
 * reference to its concrete class. Out then forwards the integer level, two strings and throwable
 * to Java's out method, looking up the method ID the first time it runs. When Java calls a managed
 * implementation, the handler getter supplies a cached delegate, and n_Out turns the raw JNI
 * handles into managed values before calling Out on that object. Dispose releases the class
 * reference taken by the constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud
{
    /// <summary>
    /// Wraps a Java object that implements MCLogListener; calls go to the Java method through JNI,
    /// and Java calls into a managed implementation (the listener given to
    /// MarketingCloudSdk.SetLogListener) arrive through the n_ callback.
    /// </summary>
    [Register("com/salesforce/marketingcloud/MCLogListener", DoNotGenerateAcw = true)]
    internal class IMCLogListenerInvoker : Java.Lang.Object, IMCLogListener
    {
        /// <summary>
        /// Peer-member table bound to the Java interface name; java_class_ref, JniPeerMembers and
        /// ThresholdType all read through it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/MCLogListener", typeof(IMCLogListenerInvoker));

        /// <summary>
        /// Global reference to the wrapped object's class, taken in the constructor and deleted in
        /// Dispose.
        /// </summary>
        private IntPtr class_ref;

        /// <summary>
        /// Static, so the n_Out delegate is built once and shared by every invoker instance.
        /// </summary>
        private static Delegate cb_out_ILjava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
        /// <summary>
        /// Per-instance method ID for Java out; IntPtr.Zero means Out has not looked it up yet.
        /// </summary>
        private IntPtr id_out_ILjava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;

        /// <summary>
        /// Handle of the interface class itself, used by Validate for the instance check; class_ref
        /// is instead the concrete class of the wrapped object.
        /// </summary>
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
            // Reports the concrete class held in class_ref, not the interface class, so it reads
            // IntPtr.Zero once Dispose has run.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Returns the managed peer for the handle typed as the interface; transfer states whether
        /// the passed JNI reference is taken over.
        /// </summary>
        public static IMCLogListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IMCLogListener>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor argument, so an object of the wrong class is rejected
        /// before any peer holds its handle; the message names the object's actual Java class.
        /// </summary>
        private static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.MCLogListener'.");
            return handle;
        }

        /// <summary>
        /// Zeroing class_ref after the delete makes a second Dispose skip it, so the global
        /// reference is deleted at most once before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// By the time the body runs, Handle is set. GetObjectClass returns a local reference that
        /// is only valid in the current JNI frame, so it is promoted to a global one and the local
        /// copy is freed at once.
        /// </summary>
        public IMCLogListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            IntPtr localClass = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClass);
            JNIEnv.DeleteLocalRef(localClass);
        }

        /// <summary>
        /// Lazily builds the delegate in the PPILLL_V shape, which matches n_Out: two pointers, an
        /// int, three references and a void return.
        /// </summary>
        private static Delegate GetOut_ILjava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler()
        {
            if (cb_out_ILjava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
                cb_out_ILjava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPILLL_V(n_Out_ILjava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_));
            return cb_out_ILjava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Java-to-managed callback: resolves the managed peers and strings without taking
        /// ownership of the handles and calls the implementation.
        /// </summary>
        private static void n_Out_ILjava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            // Every conversion uses DoNotTransfer because the references belong to the Java
            // caller's frame; the managed side neither keeps nor deletes them.
            IMCLogListener instance = Java.Lang.Object.GetObject<IMCLogListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            // A zero throwable handle gives a null Throwable, so implementations must allow p3 to
            // be null.
            Java.Lang.Throwable p3 = Java.Lang.Object.GetObject<Java.Lang.Throwable>(native_p3, JniHandleOwnership.DoNotTransfer);
            instance.Out(p0, p1, p2, p3);
        }

        /// <summary>
        /// Level and throwable handle are passed as they are, while the two strings become new
        /// local Java strings that live only for this call.
        /// </summary>
        public unsafe void Out(int p0, string p1, string p2, Java.Lang.Throwable p3)
        {
            // Resolved against the concrete class in class_ref by name and JNI signature: int, two
            // Strings, a Throwable, returning void.
            if (id_out_ILjava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
                id_out_ILjava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID(class_ref, "out", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V");
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                // Stack buffer for this call only; the four slots must stay in the order of the
                // Java signature.
                JValue* args = stackalloc JValue[4];
                args[0] = new JValue(p0);
                args[1] = new JValue(native_p1);
                args[2] = new JValue(native_p2);
                // A null throwable is sent to Java as a null reference.
                args[3] = new JValue(p3 == null ? IntPtr.Zero : p3.Handle);
                // Virtual dispatch on the wrapped Java object, so that object's own implementation
                // of out runs.
                JNIEnv.CallVoidMethod(Handle, id_out_ILjava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_, args);
            }
            finally
            {
                // The Java strings were made for this call only, so they are released here.
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
            }
        }
    }
}
