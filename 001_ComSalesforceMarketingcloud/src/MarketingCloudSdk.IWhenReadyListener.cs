/*
 * Declares the managed form of the Java callback that receives the ready SDK, and the invoker that
 * bridges it. A managed implementation passed to RequestSdk is reached from Java through the
 * delegate that the Register connector names: n_Ready wraps the SDK handle as a MarketingCloudSdk
 * peer and calls Ready. A Java-side listener object is wrapped by the invoker instead, which
 * checks its class, keeps a global class reference until Dispose, and forwards Ready to Java by a
 * method ID looked up on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud
{
    public sealed partial class MarketingCloudSdk
    {
        /// <summary>
        /// Handed the SDK by RequestSdk once it is ready to use.
        /// </summary>
        [Register("com/salesforce/marketingcloud/MarketingCloudSdk$WhenReadyListener", "", "Com.Salesforce.Marketingcloud.MarketingCloudSdk/IWhenReadyListenerInvoker")]
        public interface IWhenReadyListener : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// The connector in the third Register argument points the runtime at the static
            /// handler getter below; its name and the assembly name must match.
            /// </summary>
            [Register("ready", "(Lcom/salesforce/marketingcloud/MarketingCloudSdk;)V", "GetReady_Lcom_salesforce_marketingcloud_MarketingCloudSdk_Handler:Com.Salesforce.Marketingcloud.MarketingCloudSdk/IWhenReadyListenerInvoker, MarketingCloudSdk")]
            void Ready(MarketingCloudSdk p0);
        }

        /// <summary>
        /// Wraps a Java object that implements WhenReadyListener; calls go to the Java method
        /// through JNI, and Java calls into a managed implementation arrive through the n_
        /// callback.
        /// </summary>
        [Register("com/salesforce/marketingcloud/MarketingCloudSdk$WhenReadyListener", DoNotGenerateAcw = true)]
        internal class IWhenReadyListenerInvoker : Java.Lang.Object, IWhenReadyListener
        {
            /// <summary>
            /// Member table bound to the Java nested interface name.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/MarketingCloudSdk$WhenReadyListener", typeof(IWhenReadyListenerInvoker));

            /// <summary>
            /// Global reference to the wrapped object's class, taken in the constructor and deleted
            /// in Dispose.
            /// </summary>
            private IntPtr class_ref;

            /// <summary>
            /// Static delegate for n_Ready, created once and shared across instances.
            /// </summary>
            private static Delegate cb_ready_Lcom_salesforce_marketingcloud_MarketingCloudSdk_;
            /// <summary>
            /// Per-instance method ID for Java ready; IntPtr.Zero until Ready first runs.
            /// </summary>
            private IntPtr id_ready_Lcom_salesforce_marketingcloud_MarketingCloudSdk_;

            /// <summary>
            /// Interface class handle, used by Validate to check the wrapped object's class.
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
                // Reports the wrapped object's concrete class from class_ref; zero once disposed.
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Returns the peer for the handle as the listener interface; transfer states who owns
            /// the passed reference.
            /// </summary>
            public static IWhenReadyListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IWhenReadyListener>(handle, transfer);
            }

            /// <summary>
            /// Evaluated in the base constructor argument, so a mismatched object throws
            /// InvalidCastException before the peer takes the handle.
            /// </summary>
            private static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.MarketingCloudSdk.WhenReadyListener'.");
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference only while it is non-zero, then clears it, before
            /// the base disposal runs.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// The local class reference from GetObjectClass is promoted to a global one so it
            /// stays valid across calls, and the local reference is freed immediately.
            /// </summary>
            public IWhenReadyListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr localClass = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(localClass);
                JNIEnv.DeleteLocalRef(localClass);
            }

            /// <summary>
            /// Lazily wraps n_Ready in a PPL_V delegate: two pointers, one reference argument and a
            /// void return.
            /// </summary>
            private static Delegate GetReady_Lcom_salesforce_marketingcloud_MarketingCloudSdk_Handler()
            {
                if (cb_ready_Lcom_salesforce_marketingcloud_MarketingCloudSdk_ == null)
                    cb_ready_Lcom_salesforce_marketingcloud_MarketingCloudSdk_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_Ready_Lcom_salesforce_marketingcloud_MarketingCloudSdk_));
                return cb_ready_Lcom_salesforce_marketingcloud_MarketingCloudSdk_;
            }

            /// <summary>
            /// Java-to-managed callback: resolves the managed peers without taking ownership of the
            /// handles and calls the implementation.
            /// </summary>
            private static void n_Ready_Lcom_salesforce_marketingcloud_MarketingCloudSdk_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                // The Java frame owns both references, so DoNotTransfer is used and nothing is
                // freed here.
                IWhenReadyListener instance = Java.Lang.Object.GetObject<IWhenReadyListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The SDK handle becomes a MarketingCloudSdk peer, or null when Java passed a null
                // reference.
                MarketingCloudSdk p0 = Java.Lang.Object.GetObject<MarketingCloudSdk>(native_p0, JniHandleOwnership.DoNotTransfer);
                instance.Ready(p0);
            }

            /// <summary>
            /// Sends the SDK handle, or a null reference when p0 is null, to the Java listener's
            /// ready.
            /// </summary>
            public unsafe void Ready(MarketingCloudSdk p0)
            {
                // Looked up against the concrete class in class_ref with the (MarketingCloudSdk)V
                // signature.
                if (id_ready_Lcom_salesforce_marketingcloud_MarketingCloudSdk_ == IntPtr.Zero)
                    id_ready_Lcom_salesforce_marketingcloud_MarketingCloudSdk_ = JNIEnv.GetMethodID(class_ref, "ready", "(Lcom/salesforce/marketingcloud/MarketingCloudSdk;)V");
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // Virtual call, so the wrapped Java object's own ready runs.
                JNIEnv.CallVoidMethod(Handle, id_ready_Lcom_salesforce_marketingcloud_MarketingCloudSdk_, args);
            }
        }
    }
}
