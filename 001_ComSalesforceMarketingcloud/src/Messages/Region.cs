/*
 * Exposes a Java Region object to managed code by forwarding each member over JNI to its Java
 * counterpart. The object carries an identifier, a LatLon center, several integers and strings,
 * and a list of Message objects. Constructors and Copy turn managed strings and the message list
 * into local JNI references. They pack them into a stack argument array in the order the Java
 * signature requires and free those references in a finally block. Getters route through four
 * small helpers that make a nonvirtual call without arguments and convert the result. Parcel
 * support comes from the Java CREATOR field, DescribeContents and WriteToParcel.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Salesforce.Marketingcloud.Messages
{
	/// <summary>
	/// Represents a geofence or proximity beacon region.
	/// </summary>
	[Register("com/salesforce/marketingcloud/messages/Region", DoNotGenerateAcw = true)]
	public sealed partial class Region : Java.Lang.Object, Android.OS.IParcelable, Java.Lang.IComparable
	{
		/// <summary>
		/// The full constructor and Copy share this ten-argument layout, so both args arrays follow
		/// the same order: String, LatLon, int, String, three ints, two Strings, List.
		/// </summary>
		private const string FullConstructorSignature = "(Ljava/lang/String;Lcom/salesforce/marketingcloud/location/LatLon;ILjava/lang/String;IIILjava/lang/String;Ljava/lang/String;Ljava/util/List;)V";
		/// <summary>
		/// The same ten arguments followed by an int and a DefaultConstructorMarker, matching the
		/// twelve-slot args array of the second constructor.
		/// </summary>
		private const string DefaultsConstructorSignature = "(Ljava/lang/String;Lcom/salesforce/marketingcloud/location/LatLon;ILjava/lang/String;IIILjava/lang/String;Ljava/lang/String;Ljava/util/List;ILkotlin/jvm/internal/DefaultConstructorMarker;)V";
		/// <summary>
		/// Prefixed with "copy." to form the encoded member name; unlike the constructor signature
		/// it returns a Region instead of void.
		/// </summary>
		private const string CopySignature = "(Ljava/lang/String;Lcom/salesforce/marketingcloud/location/LatLon;ILjava/lang/String;IIILjava/lang/String;Ljava/lang/String;Ljava/util/List;)Lcom/salesforce/marketingcloud/messages/Region;";

		/// <summary>
		/// Static and shared: every JNI call in this class resolves its constructors, methods and
		/// fields through this one descriptor of the Java Region class.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/Region", typeof(Region));

		/// <summary>
		/// Magic region identifier.
		/// </summary>
		[Register("MAGIC_REGION_ID")]
		public const string MagicRegionId = "~~m@g1c_f3nc3~~";

		/// <summary>
		/// Region type constants.
		/// Geofence region.
		/// </summary>
		[Register("REGION_TYPE_FENCE")]
		public const int RegionTypeFence = 1;

		/// <summary>
		/// Proximity/beacon region.
		/// </summary>
		[Register("REGION_TYPE_PROXIMITY")]
		public const int RegionTypeProximity = 3;

		[Register("CREATOR")]
		public static Android.OS.IParcelableCreator Creator
		{
			get
			{
				// Read afresh on each access; the field is named in the name.type form the member
				// table expects.
				JniObjectReference creatorRef = _members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;");
				// TransferLocalRef hands the local reference from the field read to the returned
				// wrapper.
				return Java.Lang.Object.GetObject<Android.OS.IParcelableCreator>(creatorRef.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Unlike the per-object class held by the RegionType invoker, this is the static class
		/// handle of Region itself.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a Java object; transfer tells the
		/// base class whether it now owns that reference.
		/// </summary>
		internal Region(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", FullConstructorSignature, "")]
		public unsafe Region(string p0, Com.Salesforce.Marketingcloud.Location.LatLon p1, int p2, string p3, int p4, int p5, int p6, string p7, string p8, IList<Message> p9)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer is already attached, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Each NewString yields a local reference that the finally block deletes, whether or
			// not construction succeeds.
			IntPtr nativeId = JNIEnv.NewString(p0);
			IntPtr nativeUuid = JNIEnv.NewString(p3);
			IntPtr nativeName = JNIEnv.NewString(p7);
			IntPtr nativeDescription = JNIEnv.NewString(p8);
			// The message list becomes a Java list reference, which is also freed in finally.
			IntPtr nativeMessages = JavaList<Message>.ToLocalJniHandle(p9);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[10];
				args[0] = new JniArgumentValue(nativeId);
				// A null LatLon is sent as a null Java reference.
				args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
				args[2] = new JniArgumentValue(p2);
				args[3] = new JniArgumentValue(nativeUuid);
				args[4] = new JniArgumentValue(p4);
				args[5] = new JniArgumentValue(p5);
				args[6] = new JniArgumentValue(p6);
				args[7] = new JniArgumentValue(nativeName);
				args[8] = new JniArgumentValue(nativeDescription);
				args[9] = new JniArgumentValue(nativeMessages);
				// Creation runs in three steps: the Java object is built, its handle is bound to
				// this wrapper, then the finish step runs with the handle already set, so
				// SetHandle must stay between the two calls.
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(FullConstructorSignature, GetType(), args);
				SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(FullConstructorSignature, this, args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeId);
				JNIEnv.DeleteLocalRef(nativeUuid);
				JNIEnv.DeleteLocalRef(nativeName);
				JNIEnv.DeleteLocalRef(nativeDescription);
				JNIEnv.DeleteLocalRef(nativeMessages);
				// KeepAlive keeps the managed wrappers reachable until here, so their handles stay
				// valid for the whole native call.
				GC.KeepAlive(p1);
				GC.KeepAlive(p9);
			}
		}

		/// <summary>
		/// The two trailing values are passed straight through; under Kotlin's default-argument
		/// convention the int is a bitmask of parameters left at their defaults.
		/// </summary>
		[Register(".ctor", DefaultsConstructorSignature, "")]
		public unsafe Region(string p0, Com.Salesforce.Marketingcloud.Location.LatLon p1, int p2, string p3, int p4, int p5, int p6, string p7, string p8, System.Collections.IList p9, int p10, Kotlin.Jvm.Internal.DefaultConstructorMarker p11)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr nativeId = JNIEnv.NewString(p0);
			IntPtr nativeUuid = JNIEnv.NewString(p3);
			IntPtr nativeName = JNIEnv.NewString(p7);
			IntPtr nativeDescription = JNIEnv.NewString(p8);
			// Here p9 is an untyped IList, so the non-generic JavaList conversion is used.
			IntPtr nativeMessages = JavaList.ToLocalJniHandle(p9);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[12];
				args[0] = new JniArgumentValue(nativeId);
				args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
				args[2] = new JniArgumentValue(p2);
				args[3] = new JniArgumentValue(nativeUuid);
				args[4] = new JniArgumentValue(p4);
				args[5] = new JniArgumentValue(p5);
				args[6] = new JniArgumentValue(p6);
				args[7] = new JniArgumentValue(nativeName);
				args[8] = new JniArgumentValue(nativeDescription);
				args[9] = new JniArgumentValue(nativeMessages);
				args[10] = new JniArgumentValue(p10);
				// A null marker is sent as a null reference.
				args[11] = new JniArgumentValue(p11 == null ? IntPtr.Zero : ((Java.Lang.Object)p11).Handle);
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(DefaultsConstructorSignature, GetType(), args);
				SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(DefaultsConstructorSignature, this, args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeId);
				JNIEnv.DeleteLocalRef(nativeUuid);
				JNIEnv.DeleteLocalRef(nativeName);
				JNIEnv.DeleteLocalRef(nativeDescription);
				JNIEnv.DeleteLocalRef(nativeMessages);
				GC.KeepAlive(p1);
				GC.KeepAlive(p9);
				GC.KeepAlive(p11);
			}
		}

		/// <summary>
		/// Builds the Java Region from a JSON object, and a null p0 is sent to Java as a null
		/// reference.
		/// </summary>
		[Register(".ctor", "(Lorg/json/JSONObject;)V", "")]
		public unsafe Region(Org.Json.JSONObject p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// No strings or lists are converted here, so the finally block only keeps p0
			// reachable.
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("(Lorg/json/JSONObject;)V", GetType(), args);
				SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("(Lorg/json/JSONObject;)V", this, args);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// encodedMember has the form name.signature, for example "id.()Ljava/lang/String;"; the
		/// call is nonvirtual and passes no arguments.
		/// </summary>
		private unsafe string InvokeString(string encodedMember)
		{
			JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(encodedMember, this, null);
			// The returned local reference is copied into a managed string and released.
			return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		private unsafe int InvokeInt(string encodedMember)
		{
			// The result is a primitive, so there is no reference to release.
			return _members.InstanceMethods.InvokeNonvirtualInt32Method(encodedMember, this, null);
		}

		private unsafe Com.Salesforce.Marketingcloud.Location.LatLon InvokeLatLon(string encodedMember)
		{
			JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(encodedMember, this, null);
			// Finds or creates the managed LatLon wrapper, which takes over the local reference.
			return Java.Lang.Object.GetObject<Com.Salesforce.Marketingcloud.Location.LatLon>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		private unsafe IList<Message> InvokeMessages(string encodedMember)
		{
			JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(encodedMember, this, null);
			// Wraps the returned Java list as an IList<Message> that takes over the local
			// reference.
			return JavaList<Message>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Each dash-prefixed member binds a Java method whose name starts with a dash and uses the
		/// same helper as its plain-named counterpart, with a different member string.
		/// </summary>
		[Obsolete("deprecated")]
		[Register("-deprecated_center", "()Lcom/salesforce/marketingcloud/location/LatLon;", "")]
		public Com.Salesforce.Marketingcloud.Location.LatLon _deprecated_center()
		{
			return InvokeLatLon("-deprecated_center.()Lcom/salesforce/marketingcloud/location/LatLon;");
		}

		[Obsolete("deprecated")]
		[Register("-deprecated_description", "()Ljava/lang/String;", "")]
		public string _deprecated_description()
		{
			return InvokeString("-deprecated_description.()Ljava/lang/String;");
		}

		[Obsolete("deprecated")]
		[Register("-deprecated_id", "()Ljava/lang/String;", "")]
		public string _deprecated_id()
		{
			return InvokeString("-deprecated_id.()Ljava/lang/String;");
		}

		[Obsolete("deprecated")]
		[Register("-deprecated_major", "()I", "")]
		public int _deprecated_major()
		{
			return InvokeInt("-deprecated_major.()I");
		}

		[Obsolete("deprecated")]
		[Register("-deprecated_messages", "()Ljava/util/List;", "")]
		public IList<Message> _deprecated_messages()
		{
			return InvokeMessages("-deprecated_messages.()Ljava/util/List;");
		}

		[Obsolete("deprecated")]
		[Register("-deprecated_minor", "()I", "")]
		public int _deprecated_minor()
		{
			return InvokeInt("-deprecated_minor.()I");
		}

		[Obsolete("deprecated")]
		[Register("-deprecated_name", "()Ljava/lang/String;", "")]
		public string _deprecated_name()
		{
			return InvokeString("-deprecated_name.()Ljava/lang/String;");
		}

		[Obsolete("deprecated")]
		[Register("-deprecated_proximityUuid", "()Ljava/lang/String;", "")]
		public string _deprecated_proximityUuid()
		{
			return InvokeString("-deprecated_proximityUuid.()Ljava/lang/String;");
		}

		[Obsolete("deprecated")]
		[Register("-deprecated_radius", "()I", "")]
		public int _deprecated_radius()
		{
			return InvokeInt("-deprecated_radius.()I");
		}

		[Obsolete("deprecated")]
		[Register("-deprecated_regionType", "()I", "")]
		public int _deprecated_regionType()
		{
			return InvokeInt("-deprecated_regionType.()I");
		}

		/// <summary>
		/// Reads a boolean through the dash-named Java method; the overload below writes one.
		/// </summary>
		[Register("-isInside", "()Z", "")]
		public unsafe bool _isInside()
		{
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("-isInside.()Z", this, null);
		}

		[Register("-isInside", "(Z)V", "")]
		public unsafe void _isInside(bool p0)
		{
			// The boolean is the single argument, and nothing is returned.
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod("-isInside.(Z)V", this, args);
		}

		[Register("center", "()Lcom/salesforce/marketingcloud/location/LatLon;", "")]
		public Com.Salesforce.Marketingcloud.Location.LatLon Center()
		{
			return InvokeLatLon("center.()Lcom/salesforce/marketingcloud/location/LatLon;");
		}

		/// <summary>
		/// Accepts any Java.Lang.Object while the bound Java method is declared for Region; a null
		/// p0 is sent as a null reference.
		/// </summary>
		[Register("compareTo", "(Lcom/salesforce/marketingcloud/messages/Region;)I", "")]
		public unsafe int CompareTo(Java.Lang.Object p0)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				// Abstract invocation dispatches virtually on the Java object, unlike the
				// nonvirtual getters.
				return _members.InstanceMethods.InvokeAbstractInt32Method("compareTo.(Lcom/salesforce/marketingcloud/messages/Region;)I", this, args);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// component1 to component10 return types match the constructor parameters position by
		/// position, in the shape of Kotlin data-class destructuring.
		/// </summary>
		[Register("component1", "()Ljava/lang/String;", "")]
		public string Component1()
		{
			return InvokeString("component1.()Ljava/lang/String;");
		}

		[Register("component10", "()Ljava/util/List;", "")]
		public IList<Message> Component10()
		{
			return InvokeMessages("component10.()Ljava/util/List;");
		}

		[Register("component2", "()Lcom/salesforce/marketingcloud/location/LatLon;", "")]
		public Com.Salesforce.Marketingcloud.Location.LatLon Component2()
		{
			return InvokeLatLon("component2.()Lcom/salesforce/marketingcloud/location/LatLon;");
		}

		[Register("component3", "()I", "")]
		public int Component3()
		{
			return InvokeInt("component3.()I");
		}

		[Register("component4", "()Ljava/lang/String;", "")]
		public string Component4()
		{
			return InvokeString("component4.()Ljava/lang/String;");
		}

		[Register("component5", "()I", "")]
		public int Component5()
		{
			return InvokeInt("component5.()I");
		}

		[Register("component6", "()I", "")]
		public int Component6()
		{
			return InvokeInt("component6.()I");
		}

		[Register("component7", "()I", "")]
		public int Component7()
		{
			return InvokeInt("component7.()I");
		}

		[Register("component8", "()Ljava/lang/String;", "")]
		public string Component8()
		{
			return InvokeString("component8.()Ljava/lang/String;");
		}

		[Register("component9", "()Ljava/lang/String;", "")]
		public string Component9()
		{
			return InvokeString("component9.()Ljava/lang/String;");
		}

		/// <summary>
		/// Takes the same ten arguments in the same order as the full constructor and returns the
		/// Region produced by the Java copy method.
		/// </summary>
		[Register("copy", CopySignature, "")]
		public unsafe Region Copy(string p0, Com.Salesforce.Marketingcloud.Location.LatLon p1, int p2, string p3, int p4, int p5, int p6, string p7, string p8, IList<Message> p9)
		{
			IntPtr nativeId = JNIEnv.NewString(p0);
			IntPtr nativeUuid = JNIEnv.NewString(p3);
			IntPtr nativeName = JNIEnv.NewString(p7);
			IntPtr nativeDescription = JNIEnv.NewString(p8);
			IntPtr nativeMessages = JavaList<Message>.ToLocalJniHandle(p9);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[10];
				args[0] = new JniArgumentValue(nativeId);
				args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
				args[2] = new JniArgumentValue(p2);
				args[3] = new JniArgumentValue(nativeUuid);
				args[4] = new JniArgumentValue(p4);
				args[5] = new JniArgumentValue(p5);
				args[6] = new JniArgumentValue(p6);
				args[7] = new JniArgumentValue(nativeName);
				args[8] = new JniArgumentValue(nativeDescription);
				args[9] = new JniArgumentValue(nativeMessages);
				// The member string is built by prefixing the method name to CopySignature.
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy." + CopySignature, this, args);
				// Wraps the returned Region, taking over its local reference.
				return Java.Lang.Object.GetObject<Region>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeId);
				JNIEnv.DeleteLocalRef(nativeUuid);
				JNIEnv.DeleteLocalRef(nativeName);
				JNIEnv.DeleteLocalRef(nativeDescription);
				JNIEnv.DeleteLocalRef(nativeMessages);
				GC.KeepAlive(p1);
				GC.KeepAlive(p9);
			}
		}

		[Register("describeContents", "()I", "")]
		public unsafe int DescribeContents()
		{
			// Part of the Parcelable contract; the value comes from the Java implementation.
			return _members.InstanceMethods.InvokeAbstractInt32Method("describeContents.()I", this, null);
		}

		[Register("description", "()Ljava/lang/String;", "")]
		public string Description()
		{
			return InvokeString("description.()Ljava/lang/String;");
		}

		[Register("id", "()Ljava/lang/String;", "")]
		public string Id()
		{
			return InvokeString("id.()Ljava/lang/String;");
		}

		[Register("major", "()I", "")]
		public int Major()
		{
			return InvokeInt("major.()I");
		}

		[Register("messages", "()Ljava/util/List;", "")]
		public IList<Message> Messages()
		{
			return InvokeMessages("messages.()Ljava/util/List;");
		}

		[Register("minor", "()I", "")]
		public int Minor()
		{
			return InvokeInt("minor.()I");
		}

		[Register("name", "()Ljava/lang/String;", "")]
		public string Name()
		{
			return InvokeString("name.()Ljava/lang/String;");
		}

		[Register("proximityUuid", "()Ljava/lang/String;", "")]
		public string ProximityUuid()
		{
			return InvokeString("proximityUuid.()Ljava/lang/String;");
		}

		[Register("radius", "()I", "")]
		public int Radius()
		{
			return InvokeInt("radius.()I");
		}

		/// <summary>
		/// The result is meant to be compared with RegionTypeFence (1) or RegionTypeProximity (3).
		/// </summary>
		[Register("regionType", "()I", "")]
		public int RegionType()
		{
			return InvokeInt("regionType.()I");
		}

		[Register("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel(Android.OS.Parcel p0, [GeneratedEnum] Android.OS.ParcelableWriteFlags p1)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				// The flags enum is passed to Java as its underlying int.
				args[1] = new JniArgumentValue((int)p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
			}
			finally
			{
				// Keeps the Parcel wrapper alive so its handle stays valid during the call.
				GC.KeepAlive(p0);
			}
		}
	}
}
