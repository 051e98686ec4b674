/*
 * Gives C# a typed peer for the Java Message class without binding any of its members. Because the
 * class is sealed and its constructor internal, instances only appear when the runtime wraps an
 * existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages
{
    /// <summary>
    /// Managed peer for the Java Message that a region carries in its message list. Only the peer
    /// itself is bound; its content is read on the Java side.
    /// </summary>
    [Register("com/salesforce/marketingcloud/messages/Message", DoNotGenerateAcw = true)]
    public sealed class Message : Java.Lang.Object
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/Message", typeof(Message));

        /// <summary>
        /// Static, and new hides an inherited member of the same name; it returns the Java Message
        /// class itself.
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
            // Returns the same class handle as class_ref, with no per-object class reference as
            // the invokers have.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when wrapping a Java reference; transfer decides whether this peer takes over that
        /// reference.
        /// </summary>
        internal Message(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
