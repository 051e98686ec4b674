/*
 * Declares the managed form of the Java initialization callback and the invoker that bridges it.
 * When a managed class implements IInitializationListener and is passed to Init, Java calls
 * complete through the delegate named in the Register connector, and n_Complete wraps the raw
 * handles and calls the managed Complete. When Java supplies its own listener object, the invoker
 * wraps it: it checks the class, holds a global class reference until Dispose, and forwards
 * Complete to Java through a method ID looked up on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud
{
    public sealed partial class MarketingCloudSdk
    {
        /// <summary>
        /// Told once the SDK started by Init has finished initializing, with the outcome.
        /// </summary>
        [Register("com/salesforce/marketingcloud/MarketingCloudSdk$InitializationListener", "", "Com.Salesforce.Marketingcloud.MarketingCloudSdk/IInitializationListenerInvoker")]
        public interface IInitializationListener : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// The third Register argument names the static handler getter and the type and
            /// assembly that hold it, in the form method:type, assembly; renaming that getter
            /// breaks Java-to-managed calls.
            /// </summary>
            [Register("complete", "(Lcom/salesforce/marketingcloud/InitializationStatus;)V", "GetComplete_Lcom_salesforce_marketingcloud_InitializationStatus_Handler:Com.Salesforce.Marketingcloud.MarketingCloudSdk/IInitializationListenerInvoker, MarketingCloudSdk")]
            void Complete(InitializationStatus p0);
        }

        /// <summary>
        /// Wraps a Java object that implements InitializationListener; calls go to the Java
        /// method through JNI, and Java calls into a managed implementation arrive through the
        /// n_ callback.
        /// </summary>
        [Register("com/salesforce/marketingcloud/MarketingCloudSdk$InitializationListener", DoNotGenerateAcw = true)]
        internal class IInitializationListenerInvoker : Java.Lang.Object, IInitializationListener
        {
            /// <summary>
            /// Member table bound to the Java nested interface name, which uses $ for the nesting.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/MarketingCloudSdk$InitializationListener", typeof(IInitializationListenerInvoker));

            /// <summary>
            /// Global reference to the wrapped object's class, taken in the constructor and deleted
            /// in Dispose.
            /// </summary>
            private IntPtr class_ref;

            /// <summary>
            /// Static, so every invoker shares one n_Complete delegate once it has been built.
            /// </summary>
            private static Delegate cb_complete_Lcom_salesforce_marketingcloud_InitializationStatus_;
            /// <summary>
            /// Per-instance method ID for Java complete; zero until Complete first runs.
            /// </summary>
            private IntPtr id_complete_Lcom_salesforce_marketingcloud_InitializationStatus_;

            /// <summary>
            /// Handle of the interface class, used only for the instance check in Validate.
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
                // The concrete class from class_ref, not the interface; zero after Dispose.
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Returns the peer for the handle typed as the listener interface; transfer states
            /// whether the reference is taken over.
            /// </summary>
            public static IInitializationListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IInitializationListener>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor keeps the handle, so an object that is not an
            /// InitializationListener throws InvalidCastException before any peer exists.
            /// </summary>
            private static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.MarketingCloudSdk.InitializationListener'.");
                return handle;
            }

            /// <summary>
            /// class_ref is cleared after deletion, so repeated Dispose calls delete the global
            /// reference only once.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// GetObjectClass gives a local reference that is only valid in this JNI frame, so a
            /// global copy is kept in class_ref and the local one is freed at once.
            /// </summary>
            public IInitializationListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr localClass = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(localClass);
                JNIEnv.DeleteLocalRef(localClass);
            }

            /// <summary>
            /// Built on first request in the PPL_V shape, which matches n_Complete: two pointers,
            /// one reference and a void return.
            /// </summary>
            private static Delegate GetComplete_Lcom_salesforce_marketingcloud_InitializationStatus_Handler()
            {
                if (cb_complete_Lcom_salesforce_marketingcloud_InitializationStatus_ == null)
                    cb_complete_Lcom_salesforce_marketingcloud_InitializationStatus_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_Complete_Lcom_salesforce_marketingcloud_InitializationStatus_));
                return cb_complete_Lcom_salesforce_marketingcloud_InitializationStatus_;
            }

            /// <summary>
            /// Java-to-managed callback: resolves the managed peers without taking ownership of the
            /// handles and calls the implementation.
            /// </summary>
            private static void n_Complete_Lcom_salesforce_marketingcloud_InitializationStatus_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                // DoNotTransfer: the this-reference and the status argument belong to the Java
                // caller's frame and are neither kept nor freed here.
                IInitializationListener instance = Java.Lang.Object.GetObject<IInitializationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // A zero status handle gives a null InitializationStatus to the implementation.
                InitializationStatus p0 = Java.Lang.Object.GetObject<InitializationStatus>(native_p0, JniHandleOwnership.DoNotTransfer);
                instance.Complete(p0);
            }

            /// <summary>
            /// Forwards to the Java listener's complete with the status handle, or a null reference
            /// when p0 is null.
            /// </summary>
            public unsafe void Complete(InitializationStatus p0)
            {
                // Looked up by name and signature on the concrete class, so it needs class_ref
                // from the constructor.
                if (id_complete_Lcom_salesforce_marketingcloud_InitializationStatus_ == IntPtr.Zero)
                    id_complete_Lcom_salesforce_marketingcloud_InitializationStatus_ = JNIEnv.GetMethodID(class_ref, "complete", "(Lcom/salesforce/marketingcloud/InitializationStatus;)V");
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // Virtual call on the wrapped object, so the Java implementation's complete runs.
                JNIEnv.CallVoidMethod(Handle, id_complete_Lcom_salesforce_marketingcloud_InitializationStatus_, args);
            }
        }
    }
}
