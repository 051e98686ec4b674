/*
 * Binds the Java latitude-longitude value so managed code can wrap one returned by Java or create
 * a new one. The public constructor creates the Java object in three fixed steps: start creating,
 * adopt the handle, then finish. The two readers make nonvirtual calls that return doubles from
 * that Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Location
{
    /// <summary>
    /// Managed peer for the Java LatLon: a latitude and longitude pair in degrees.
    /// </summary>
    [Register("com/salesforce/marketingcloud/location/LatLon", DoNotGenerateAcw = true)]
    public sealed class LatLon : Java.Lang.Object
    {
        /// <summary>
        /// Member table bound to the Java class name; the constructor and both readers resolve
        /// their JNI calls through it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/location/LatLon", typeof(LatLon));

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
        /// Wraps a handle that already exists, for example a value returned from Java, without
        /// running the Java constructor.
        /// </summary>
        internal LatLon(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Latitude first, then longitude, as in the Java constructor.
        /// </summary>
        [Register(".ctor", "(DD)V", "")]
        public unsafe LatLon(double p0, double p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A peer activated from Java already has its handle; a second Java object must not be
            // made then.
            if (Handle != IntPtr.Zero)
                return;

            // Two doubles in the order the Java constructor takes them; the stack buffer is read
            // only by the two creation calls below.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(p0);
            args[1] = new JniArgumentValue(p1);
            // Allocates the Java object through its (DD)V constructor for the runtime type and
            // returns a local reference.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("(DD)V", GetType(), args);
            // Must come between the two creation calls: the peer needs its handle before creation
            // is finished. TransferLocalRef lets the peer take over the local reference.
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes the Java constructor call with the same arguments on the object that now
            // has a handle.
            _members.InstanceMethods.FinishCreateInstance("(DD)V", this, args);
        }

        [Register("latitude", "()D", "")]
        public unsafe double Latitude()
        {
            // Value comes straight from the Java object; no conversion or rounding happens here.
            return _members.InstanceMethods.InvokeNonvirtualDoubleMethod("latitude.()D", this, null);
        }

        [Register("longitude", "()D", "")]
        public unsafe double Longitude()
        {
            return _members.InstanceMethods.InvokeNonvirtualDoubleMethod("longitude.()D", this, null);
        }
    }
}
