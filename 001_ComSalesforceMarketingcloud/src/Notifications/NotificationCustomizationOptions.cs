/*
 * Wraps the Java NotificationCustomizationOptions class through JNI. The static _members table
 * ties the Java class name to this managed type, and the class handle, threshold and peer-member
 * overrides all read from it. The constructor is internal, so outside this assembly an instance
 * can only come from Create, which calls the Java static factory and wraps the reference it
 * returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Notifications
{
    /// <summary>
    /// Managed peer for the Java NotificationCustomizationOptions: how the SDK builds the
    /// notifications it shows, passed to MarketingCloudConfig.Builder.SetNotificationCustomizationOptions.
    /// </summary>
    [Register("com/salesforce/marketingcloud/notifications/NotificationCustomizationOptions", DoNotGenerateAcw = true)]
    public sealed class NotificationCustomizationOptions : Java.Lang.Object
    {
        /// <summary>
        /// Binds the JNI class name to this type; the static call in Create and the class handle
        /// below both come from this table.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/notifications/NotificationCustomizationOptions", typeof(NotificationCustomizationOptions));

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
        /// Activation constructor for an existing Java object; transfer says whether this wrapper
        /// takes over the reference and later releases it.
        /// </summary>
        internal NotificationCustomizationOptions(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Options with the given drawable resource id as the notifications' small icon and the
        /// SDK's defaults for everything else.
        /// </summary>
        [Register("create", "(I)Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;", "")]
        public static unsafe NotificationCustomizationOptions Create(int p0)
        {
            // A single JNI argument on the stack, holding the resource id as a Java int.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            // The lookup key is the name plus the JNI signature and must match the Java method
            // exactly: one int in, the options object out.
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("create.(I)Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;", args);
            // TransferLocalRef lets the wrapper take over the local reference that the call
            // returned.
            return Java.Lang.Object.GetObject<NotificationCustomizationOptions>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
