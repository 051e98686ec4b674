/*
 * Wraps a Java ProximityMessageResponse object so managed code can construct one and read its
 * beacon regions and refresh data over JNI. Every constructor and accessor looks up its Java
 * counterpart by name and JNI signature in a single static peer-members table bound to the Java
 * class. Constructors create the Java object and attach its handle to this instance. Accessors
 * call the Java methods and wrap the returned references as a managed list or a LatLon. The
 * IMessageResponse properties forward to InvokeRefreshCenter and InvokeRefreshRadius.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Location;
using Java.Interop;
using Org.Json;

namespace Com.Salesforce.Marketingcloud.Messages.Proximity
{
    [global::Android.Runtime.Register("com/salesforce/marketingcloud/messages/proximity/ProximityMessageResponse", DoNotGenerateAcw = true)]
	public sealed class ProximityMessageResponse : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Messages.IMessageResponse
	{
		/// <summary>
		/// Peer table keyed by the Java class name that all member lookups below go through, so the
		/// name must match the Java type exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/proximity/ProximityMessageResponse", typeof (ProximityMessageResponse));

	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// The threshold members return this wrapper's own Java class handle and managed type from the
	/// peer table.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

    /// <summary>
    /// Attaches an existing Java reference, with transfer deciding whether the wrapper takes
    /// ownership of it.
    /// </summary>
    internal ProximityMessageResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}
		
	/// <summary>
	/// Constructs a Java object from a LatLon, an int and a region list, and a null p0 becomes a
	/// null Java reference.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "(Lcom/salesforce/marketingcloud/location/LatLon;ILjava/util/List;)V", "")]
	public unsafe ProximityMessageResponse (global::Com.Salesforce.Marketingcloud.Location.LatLon p0, int p1, global::System.Collections.Generic.IList<Region> p2)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Handle is still zero after the base call unless a Java object was already attached, in
		// which case construction stops here to avoid a second instance.
		if (Handle != IntPtr.Zero)
			return;

		// Turns p2 into a Java list local reference, which is deleted in the finally block even if
		// creation fails.
		IntPtr native_p2 = global::Android.Runtime.JavaList<Region>.ToLocalJniHandle (p2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (native_p2);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/salesforce/marketingcloud/location/LatLon;ILjava/util/List;)V", ((object) this).GetType (), __args);
			// SetHandle must run between the start and finish calls so the finish step acts on
			// this instance, and TransferLocalRef gives the local reference to the wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/salesforce/marketingcloud/location/LatLon;ILjava/util/List;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			// Prevents garbage collection of the arguments while native code still uses their
			// handles.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p2);
		}
	}

	/// <summary>
	/// JSONObject overload that uses the same start, attach and finish sequence without a list
	/// handle to clean up.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
	public unsafe ProximityMessageResponse (global::Org.Json.JSONObject p0)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/json/JSONObject;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/json/JSONObject;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// Invokes the Java method registered as -deprecated_beacons and wraps its list like Beacons
	/// does.
	/// </summary>
	[global::System.Obsolete ("deprecated")]
	[global::Android.Runtime.Register ("-deprecated_beacons", "()Ljava/util/List;", "")]
	public new unsafe global::System.Collections.Generic.IList<Region> _deprecated_beacons ()
	{
		try {
			// Methods are found by the Java name and JNI signature joined with a dot.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_beacons.()Ljava/util/List;", this, null);
			// The managed list takes ownership of the returned local reference.
			return global::Android.Runtime.JavaList<Region>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	[global::System.Obsolete ("deprecated")]
	[global::Android.Runtime.Register ("-deprecated_refreshCenter", "()Lcom/salesforce/marketingcloud/location/LatLon;", "")]
	public new unsafe global::Com.Salesforce.Marketingcloud.Location.LatLon _deprecated_refreshCenter ()
	{
		try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_refreshCenter.()Lcom/salesforce/marketingcloud/location/LatLon;", this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Location.LatLon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	[global::System.Obsolete ("deprecated")]
	[global::Android.Runtime.Register ("-deprecated_refreshRadius", "()I", "")]
	public new unsafe int _deprecated_refreshRadius ()
	{
		try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("-deprecated_refreshRadius.()I", this, null);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Reads the beacon region list from the Java object, with a new JNI call each time.
	/// </summary>
	[global::Android.Runtime.Register ("beacons", "()Ljava/util/List;", "")]
	public unsafe global::System.Collections.Generic.IList<Region> Beacons ()
	{
		try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("beacons.()Ljava/util/List;", this, null);
			return global::Android.Runtime.JavaList<Region>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	[global::Android.Runtime.Register ("refreshCenter", "()Lcom/salesforce/marketingcloud/location/LatLon;", "")]
	public unsafe global::Com.Salesforce.Marketingcloud.Location.LatLon InvokeRefreshCenter ()
	{
		try {
			// Uses an abstract-method call, while Beacons and the deprecated accessors use
			// nonvirtual calls.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("refreshCenter.()Lcom/salesforce/marketingcloud/location/LatLon;", this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Location.LatLon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	[global::Android.Runtime.Register ("refreshRadius", "()I", "")]
	public unsafe int InvokeRefreshRadius ()
	{
		try {
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method ("refreshRadius.()I", this, null);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Properties that re-query Java on every read rather than storing the values on the managed
	/// side.
	/// </summary>
	public global::Com.Salesforce.Marketingcloud.Location.LatLon RefreshCenter {
		get {
			return InvokeRefreshCenter ();
		}
	}

	public int RefreshRadius {
		get {
			return InvokeRefreshRadius ();
		}
	}


	}
}
