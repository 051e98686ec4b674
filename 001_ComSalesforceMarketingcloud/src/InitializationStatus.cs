/*
 * Exposes the outcome of SDK startup to managed code as a read-only object. Each member forwards
 * to the Java method named in its Register attribute through the shared member table, using a
 * nonvirtual call keyed by "name.signature". Object results are wrapped with TransferLocalRef, so
 * the managed peer takes over the local reference that JNI returned. The nested Status class does
 * the same for the Java enum and reads its constants from static fields. Code outside this
 * assembly cannot create an instance: the only constructor is internal and wraps an existing Java
 * handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud
{
    /// <summary>
    /// Managed peer for the Java InitializationStatus: the outcome of MarketingCloudSdk.Init, handed
    /// to MarketingCloudSdk.IInitializationListener.Complete.
    /// </summary>
    [Register("com/salesforce/marketingcloud/InitializationStatus", DoNotGenerateAcw = true)]
    public sealed class InitializationStatus : Java.Lang.Object
    {
        /// <summary>
        /// Binds the class to its Java name; every "name.signature" key used below is resolved
        /// against this table.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/InitializationStatus", typeof(InitializationStatus));

        /// <summary>
        /// Handle of the Java class, looked up through the member table; new hides the inherited
        /// member of the same name.
        /// </summary>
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
            // Unlike the listener invokers, this reports the fixed Java class rather than the
            // runtime class of the wrapped object.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer tells the base type whether it takes over the
        /// passed reference.
        /// </summary>
        internal InitializationStatus(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// True when the SDK can be used, including when it runs with degraded functionality.
        /// </summary>
        public unsafe bool IsUsable
        {
            [Register("isUsable", "()Z", "")]
            get
            {
                // The argument pointer is null because the Java getter takes no parameters.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isUsable.()Z", this, null);
            }
        }

        /// <summary>
        /// Prefixed with Invoke because the nested Status enum takes the plain name.
        /// </summary>
        [Register("status", "()Lcom/salesforce/marketingcloud/InitializationStatus$Status;", "")]
        public unsafe Status InvokeStatus()
        {
            // The returned local reference is handed to the Status peer by TransferLocalRef, so it
            // must not be used or deleted after this line.
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("status.()Lcom/salesforce/marketingcloud/InitializationStatus$Status;", this, null);
            return Java.Lang.Object.GetObject<Status>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// True when location features failed to start, e.g. because Play services are missing.
        /// </summary>
        [Register("locationsError", "()Z", "")]
        public unsafe bool LocationsError()
        {
            // Boolean result of a nonvirtual Java call with no arguments, keyed by
            // "locationsError.()Z".
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("locationsError.()Z", this, null);
        }

        /// <summary>
        /// The Play services status code behind a locations error.
        /// </summary>
        [Register("playServicesStatus", "()I", "")]
        public unsafe int PlayServicesStatus()
        {
            // Returned unchanged as a Java int; no mapping to named values happens here.
            return _members.InstanceMethods.InvokeNonvirtualInt32Method("playServicesStatus.()I", this, null);
        }

        /// <summary>
        /// True when messaging is degraded because a permission is missing.
        /// </summary>
        [Register("messagingPermissionError", "()Z", "")]
        public unsafe bool MessagingPermissionError()
        {
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("messagingPermissionError.()Z", this, null);
        }

        /// <summary>
        /// The error that made initialization fail; null when it did not fail.
        /// </summary>
        [Register("unrecoverableException", "()Ljava/lang/Throwable;", "")]
        public unsafe Java.Lang.Throwable UnrecoverableException()
        {
            // When Java returns null, the handle is zero and the method returns a null Throwable.
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("unrecoverableException.()Ljava/lang/Throwable;", this, null);
            return Java.Lang.Object.GetObject<Java.Lang.Throwable>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Java enum of initialization outcomes; each getter reads the constant from its Java field.
        /// </summary>
        [Register("com/salesforce/marketingcloud/InitializationStatus$Status", DoNotGenerateAcw = true)]
        public sealed class Status : Java.Lang.Enum
        {
            /// <summary>
            /// A separate member table for the enum's Java class; inside Status it hides the outer
            /// class's _members.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/InitializationStatus$Status", typeof(Status));

            /// <summary>
            /// The SDK started, but some features (locations, messaging) are not available.
            /// </summary>
            [Register("COMPLETED_WITH_DEGRADED_FUNCTIONALITY")]
            public static Status CompletedWithDegradedFunctionality
            {
                // Each read fetches the static field afresh through JNI and wraps the new local
                // reference; nothing is cached on the managed side.
                get { return Java.Lang.Object.GetObject<Status>(_members.StaticFields.GetObjectValue("COMPLETED_WITH_DEGRADED_FUNCTIONALITY.Lcom/salesforce/marketingcloud/InitializationStatus$Status;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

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
                // Like the outer class, this is the fixed enum class handle.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal: Status values come from the static getter or InvokeStatus, which wrap
            /// existing Java enum constants.
            /// </summary>
            internal Status(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
