/*
 * Wraps a Java GeofenceMessageResponse object so managed code can build one and read its data
 * through JNI. A static peer-members table bound to the Java class name resolves every constructor
 * and method by JNI signature. The constructors create the Java object and attach its handle to
 * the managed instance. The accessors call into that Java object and wrap each returned reference
 * as a managed list or a LatLon. RefreshCenter and RefreshRadius satisfy IMessageResponse by
 * forwarding to InvokeRefreshCenter and InvokeRefreshRadius.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Location;
using Java.Interop;
using Org.Json;

namespace Com.Salesforce.Marketingcloud.Messages.Geofence
{
    [global::Android.Runtime.Register("com/salesforce/marketingcloud/messages/geofence/GeofenceMessageResponse", DoNotGenerateAcw = true)]
	public sealed class GeofenceMessageResponse : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Messages.IMessageResponse
	{
		/// <summary>
		/// Shared lookup table for this Java class that every member below resolves its Java method
		/// through, so the class string must match the Java type exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/geofence/GeofenceMessageResponse", typeof (GeofenceMessageResponse));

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
	/// Both threshold members report this sealed wrapper's own Java class and managed type, taken
	/// from the same peer table.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

    /// <summary>
    /// Wraps an existing Java reference, and transfer says whether this wrapper takes over that
    /// reference or leaves it with the caller.
    /// </summary>
    internal GeofenceMessageResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}
		
	/// <summary>
	/// Creates a new Java object from a center, an int and a list of regions, and a null p0 is
	/// passed to Java as a null reference.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "(Lcom/salesforce/marketingcloud/location/LatLon;ILjava/util/List;)V", "")]
	public unsafe GeofenceMessageResponse (global::Com.Salesforce.Marketingcloud.Location.LatLon p0, int p1, global::System.Collections.Generic.IList<Region> p2)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base call leaves Handle zero, so a non-zero handle here means a Java object is
		// already attached and no second one is created.
		if (Handle != IntPtr.Zero)
			return;

		// Converts p2 to a Java list handle held as a local reference, which the finally block
		// releases whether or not creation throws.
		IntPtr native_p2 = global::Android.Runtime.JavaList<Region>.ToLocalJniHandle (p2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (native_p2);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/salesforce/marketingcloud/location/LatLon;ILjava/util/List;)V", ((object) this).GetType (), __args);
			// The new handle must be attached to this instance before FinishCreateInstance runs
			// with this as its target, and TransferLocalRef hands the local reference over to the
			// wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/salesforce/marketingcloud/location/LatLon;ILjava/util/List;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			// Keeps the managed arguments reachable until the native calls that use their handles
			// have returned.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p2);
		}
	}

	/// <summary>
	/// Builds the Java object from a JSONObject with the same two-step creation as above, with no
	/// list reference to release afterwards.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
	public unsafe GeofenceMessageResponse (global::Org.Json.JSONObject p0)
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
	/// Calls the Java method registered as -deprecated_fences and converts its result the same way
	/// Fences does.
	/// </summary>
	[global::System.Obsolete ("deprecated")]
	[global::Android.Runtime.Register ("-deprecated_fences", "()Ljava/util/List;", "")]
	public new unsafe global::System.Collections.Generic.IList<Region> _deprecated_fences ()
	{
		try {
			// The lookup key joins the Java method name and its JNI signature with a dot.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_fences.()Ljava/util/List;", this, null);
			// Wraps the returned local reference as a managed list that takes ownership of the
			// reference.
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
	/// Returns the region list read from the Java object, and each call makes a new JNI call.
	/// </summary>
	[global::Android.Runtime.Register ("fences", "()Ljava/util/List;", "")]
	public unsafe global::System.Collections.Generic.IList<Region> Fences ()
	{
		try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fences.()Ljava/util/List;", this, null);
			return global::Android.Runtime.JavaList<Region>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	[global::Android.Runtime.Register ("refreshCenter", "()Lcom/salesforce/marketingcloud/location/LatLon;", "")]
	public unsafe global::Com.Salesforce.Marketingcloud.Location.LatLon InvokeRefreshCenter ()
	{
		try {
			// Dispatched as an abstract-method call, whereas Fences and the deprecated accessors
			// use nonvirtual calls.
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
	/// Each read of RefreshCenter or RefreshRadius goes through a fresh JNI call, and nothing is
	/// cached on the managed side.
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
