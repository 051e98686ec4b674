/*
 * Exposes a Java in-app message model and its nested value types to C# by forwarding each
 * operation over JNI. Every class here owns one static JniPeerMembers table for its Java class.
 * Each Java call looks up its member by a JNI signature string, packs the arguments into a
 * stack-allocated JniArgumentValue array, invokes, and wraps any object result from its local
 * reference. Object arguments travel as raw handles. Strings and lists are therefore turned into
 * local references that a finally block deletes, and other wrappers are kept reachable with
 * GC.KeepAlive until the call returns. Media, TextField, CloseButton and Button are parcelable
 * parts that the InAppMessage constructor takes, while ImageSize, ActionType, ButtonConfig,
 * LayoutOrder, Type, Alignment and Size are Java enums whose constants are read from static
 * fields.
 */
using Android.OS;
using Android.Runtime;
using System;
using System.Collections.Generic;
using Java.Interop;
using Kotlin.Jvm.Internal;
using Org.Json;

namespace Com.Salesforce.Marketingcloud.Messages.Iam
{
	/// <summary>
	/// Managed peer for the Java InAppMessage class. It holds no managed state besides the Java
	/// handle, so every value is fetched from Java on each call. It is sealed, so most getters can
	/// call the Java implementation nonvirtually. It implements IParcelable, so Android can write
	/// it into a Parcel and rebuild it through Creator. Accessors come in three sets: plain named
	/// getters, Kotlin data-class componentN getters ordered like the 21 constructor parameters,
	/// and Obsolete "-deprecated_" getters.
	/// </summary>
	[Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage", DoNotGenerateAcw = true)]
	public sealed class InAppMessage : global::Java.Lang.Object, IParcelable
	{
		/// <summary>
		/// Class reference and member-ID cache for the Java InAppMessage class, shared by all
		/// instances. Every constructor, field read and method call in this class resolves through
		/// it. The class name string must match the Java class exactly, or member lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage", typeof (InAppMessage));

		/// <summary>
		/// Reads the static Parcelable CREATOR field again on every access. Android uses this
		/// creator to rebuild an InAppMessage from a Parcel that WriteToParcel filled. The returned
		/// wrapper takes over the local reference produced by the field read.
		/// </summary>
		[Register ("CREATOR")]
		public static IParcelableCreator Creator {
			get { return global::Java.Lang.Object.GetObject<IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Raw JNI class reference taken from the shared peer table. It is internal, so only code
		/// in this assembly can use the jclass handle directly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Lets the runtime reach this class's member table from an instance. Returning the static
		/// _members ties every instance to the Java InAppMessage lookups.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime the Java class and managed type this
		/// peer is declared for. The runtime compares them with an object's actual type when it
		/// decides how to dispatch calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// System.Type is written with global:: because, inside InAppMessage, the simple name Type
		/// resolves to the nested enum class InAppMessage.Type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned from a JNI call. No
		/// Java constructor runs. transfer decides whether this peer takes over the reference
		/// (TransferLocalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		internal InAppMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java InAppMessage from all 21 constructor values, in Java parameter order.
		/// p2 and p6 are the only ints and p9 is the only long; every other parameter is an object.
		/// A null object parameter reaches Java as null.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ILjava/util/Date;Ljava/util/Date;Ljava/util/Date;ILcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;Ljava/lang/String;JLjava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;Ljava/util/List;)V", "")]
		public unsafe InAppMessage (string p0, string p1, int p2, global::Java.Util.Date p3, global::Java.Util.Date p4, global::Java.Util.Date p5, int p6, InAppMessage.Type p7, string p8, long p9, string p10, InAppMessage.Size p11, string p12, InAppMessage.Size p13, InAppMessage.LayoutOrder p14, InAppMessage.Media p15, InAppMessage.TextField p16, InAppMessage.TextField p17, InAppMessage.CloseButton p18, InAppMessage.ButtonConfig p19, IList<InAppMessage.Button> p20)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Must match the Java constructor descriptor character for character, because it
			// selects the constructor overload. The args array below must fill its 21 slots in the
			// same order and with the same JNI kinds; otherwise the constructor receives
			// mismatched values.
			const string jniSignature = "(Ljava/lang/String;Ljava/lang/String;ILjava/util/Date;Ljava/util/Date;Ljava/util/Date;ILcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;Ljava/lang/String;JLjava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;Ljava/util/List;)V";
			// The base call leaves the handle at zero. A non-zero Handle here means a Java object
			// is already bound to this peer, and building another would replace that binding.
			// Returning early keeps exactly one Java object per peer.
			if (Handle != IntPtr.Zero)
				return;
			// Managed strings cannot be passed as JNI arguments directly. The five string slots
			// p0, p1, p8, p10 and p12 each become a Java string local reference, and the finally
			// block deletes them after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p8 = JNIEnv.NewString (p8);
			IntPtr native_p10 = JNIEnv.NewString (p10);
			IntPtr native_p12 = JNIEnv.NewString (p12);
			// Converts the managed button list into a java.util.List local reference for slot 20.
			// As with the strings, this method owns the reference and deletes it in the finally
			// block once the constructor has run.
			IntPtr native_p20 = JavaList<InAppMessage.Button>.ToLocalJniHandle (p20);
			try {
				// Twenty-one slots, one per Java parameter. stackalloc keeps the array off the
				// managed heap, so its address cannot move while JNI reads it, and it is released
				// automatically when the method returns.
				JniArgumentValue* args = stackalloc JniArgumentValue [21];
				args [0] = new JniArgumentValue (native_p0);
				args [1] = new JniArgumentValue (native_p1);
				args [2] = new JniArgumentValue (p2);
				// A wrapper object is passed by its JNI handle, and a null wrapper becomes
				// IntPtr.Zero, which Java sees as null. The wrapper must stay alive until the call
				// ends, and the GC.KeepAlive calls below ensure that.
				args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : p3.Handle);
				args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : p4.Handle);
				args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : p5.Handle);
				args [6] = new JniArgumentValue (p6);
				args [7] = new JniArgumentValue (p7 == null ? IntPtr.Zero : p7.Handle);
				args [8] = new JniArgumentValue (native_p8);
				// p9 fills the J slot of the descriptor. The long overload of JniArgumentValue
				// keeps all 64 bits, so a value such as 5000000000 reaches Java unchanged, which
				// an int slot could not hold.
				args [9] = new JniArgumentValue (p9);
				args [10] = new JniArgumentValue (native_p10);
				args [11] = new JniArgumentValue (p11 == null ? IntPtr.Zero : p11.Handle);
				args [12] = new JniArgumentValue (native_p12);
				args [13] = new JniArgumentValue (p13 == null ? IntPtr.Zero : p13.Handle);
				args [14] = new JniArgumentValue (p14 == null ? IntPtr.Zero : p14.Handle);
				args [15] = new JniArgumentValue (p15 == null ? IntPtr.Zero : p15.Handle);
				args [16] = new JniArgumentValue (p16 == null ? IntPtr.Zero : p16.Handle);
				args [17] = new JniArgumentValue (p17 == null ? IntPtr.Zero : p17.Handle);
				args [18] = new JniArgumentValue (p18 == null ? IntPtr.Zero : p18.Handle);
				args [19] = new JniArgumentValue (p19 == null ? IntPtr.Zero : p19.Handle);
				args [20] = new JniArgumentValue (native_p20);
				// StartCreateInstance and FinishCreateInstance together allocate the Java object
				// and run the constructor named by jniSignature with args. GetType() tells the
				// runtime which managed type the new Java object belongs to.
				var reference = _members.InstanceMethods.StartCreateInstance (jniSignature, GetType (), args);
				// Binds the new reference to this peer between the two creation steps and takes
				// ownership of the local reference, so no extra reference is left behind. This
				// must happen before FinishCreateInstance, which operates on this instance.
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction on the now-bound peer with the same signature and
				// arguments. If the Java constructor throws, the exception propagates only after
				// the finally block has released the temporary references.
				_members.InstanceMethods.FinishCreateInstance (jniSignature, this, args);
			} finally {
				// Runs whether construction succeeded or threw. The string and list local
				// references were needed only for the call. JNI holds local references until the
				// current frame ends, in a table of limited size, so leaving them behind would
				// fill that table when many messages are created.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p8);
				JNIEnv.DeleteLocalRef (native_p10);
				JNIEnv.DeleteLocalRef (native_p12);
				JNIEnv.DeleteLocalRef (native_p20);
				// args holds only raw handles, which the garbage collector cannot trace. Keeping
				// the wrappers p3 to p20 reachable until this point prevents a wrapper from being
				// collected, and its Java reference released, while the constructor is still using
				// it. Value parameters such as p2, p6 and p9 need no such step.
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
				GC.KeepAlive (p5);
				GC.KeepAlive (p7);
				GC.KeepAlive (p11);
				GC.KeepAlive (p13);
				GC.KeepAlive (p14);
				GC.KeepAlive (p15);
				GC.KeepAlive (p16);
				GC.KeepAlive (p17);
				GC.KeepAlive (p18);
				GC.KeepAlive (p19);
				GC.KeepAlive (p20);
			}
		}

		/// <summary>
		/// Kotlin's synthetic default-arguments constructor. p0 to p20 are the same values as in
		/// the main constructor. In the p21 mask, a set bit i asks Java to replace p_i with that
		/// parameter's declared default. p22 is a Kotlin DefaultConstructorMarker, normally null.
		/// Example: p21 = 1 &lt;&lt; 20 = 1048576 lets only the button list fall back to its
		/// default. All 21 parameters fit in one 32-bit mask.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ILjava/util/Date;Ljava/util/Date;Ljava/util/Date;ILcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;Ljava/lang/String;JLjava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;Ljava/util/List;ILkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe InAppMessage (string p0, string p1, int p2, global::Java.Util.Date p3, global::Java.Util.Date p4, global::Java.Util.Date p5, int p6, InAppMessage.Type p7, string p8, long p9, string p10, InAppMessage.Size p11, string p12, InAppMessage.Size p13, InAppMessage.LayoutOrder p14, InAppMessage.Media p15, InAppMessage.TextField p16, InAppMessage.TextField p17, InAppMessage.CloseButton p18, InAppMessage.ButtonConfig p19, global::System.Collections.IList p20, int p21, DefaultConstructorMarker p22)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string jniSignature = "(Ljava/lang/String;Ljava/lang/String;ILjava/util/Date;Ljava/util/Date;Ljava/util/Date;ILcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;Ljava/lang/String;JLjava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;Ljava/util/List;ILkotlin/jvm/internal/DefaultConstructorMarker;)V";
			if (Handle != IntPtr.Zero)
				return;
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p8 = JNIEnv.NewString (p8);
			IntPtr native_p10 = JNIEnv.NewString (p10);
			IntPtr native_p12 = JNIEnv.NewString (p12);
			// p20 is a non-generic IList here, so the non-generic JavaList helper produces the
			// java.util.List local reference for slot 20. The main constructor uses the typed
			// JavaList<Button> helper instead.
			IntPtr native_p20 = JavaList.ToLocalJniHandle (p20);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [23];
				args [0] = new JniArgumentValue (native_p0);
				args [1] = new JniArgumentValue (native_p1);
				args [2] = new JniArgumentValue (p2);
				args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : p3.Handle);
				args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : p4.Handle);
				args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : p5.Handle);
				args [6] = new JniArgumentValue (p6);
				args [7] = new JniArgumentValue (p7 == null ? IntPtr.Zero : p7.Handle);
				args [8] = new JniArgumentValue (native_p8);
				args [9] = new JniArgumentValue (p9);
				args [10] = new JniArgumentValue (native_p10);
				args [11] = new JniArgumentValue (p11 == null ? IntPtr.Zero : p11.Handle);
				args [12] = new JniArgumentValue (native_p12);
				args [13] = new JniArgumentValue (p13 == null ? IntPtr.Zero : p13.Handle);
				args [14] = new JniArgumentValue (p14 == null ? IntPtr.Zero : p14.Handle);
				args [15] = new JniArgumentValue (p15 == null ? IntPtr.Zero : p15.Handle);
				args [16] = new JniArgumentValue (p16 == null ? IntPtr.Zero : p16.Handle);
				args [17] = new JniArgumentValue (p17 == null ? IntPtr.Zero : p17.Handle);
				args [18] = new JniArgumentValue (p18 == null ? IntPtr.Zero : p18.Handle);
				args [19] = new JniArgumentValue (p19 == null ? IntPtr.Zero : p19.Handle);
				args [20] = new JniArgumentValue (native_p20);
				// The default mask travels as a plain JNI int. With a value of 0, Java uses every
				// supplied value exactly as passed.
				args [21] = new JniArgumentValue (p21);
				// The marker slot closes the descriptor. A null marker is passed as IntPtr.Zero,
				// and the KeepAlive below only matters when a wrapper was supplied.
				args [22] = new JniArgumentValue (p22 == null ? IntPtr.Zero : p22.Handle);
				var reference = _members.InstanceMethods.StartCreateInstance (jniSignature, GetType (), args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (jniSignature, this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p8);
				JNIEnv.DeleteLocalRef (native_p10);
				JNIEnv.DeleteLocalRef (native_p12);
				JNIEnv.DeleteLocalRef (native_p20);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
				GC.KeepAlive (p5);
				GC.KeepAlive (p7);
				GC.KeepAlive (p11);
				GC.KeepAlive (p13);
				GC.KeepAlive (p14);
				GC.KeepAlive (p15);
				GC.KeepAlive (p16);
				GC.KeepAlive (p17);
				GC.KeepAlive (p18);
				GC.KeepAlive (p19);
				GC.KeepAlive (p20);
				GC.KeepAlive (p22);
			}
		}

		/// <summary>
		/// Builds an InAppMessage from a JSON object. Parsing and any validation happen in the Java
		/// constructor. Any Java exception thrown there surfaces in C# as a managed exception, and
		/// a null p0 is passed to Java as null.
		/// </summary>
		[Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		public unsafe InAppMessage (JSONObject p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string jniSignature = "(Lorg/json/JSONObject;)V";
			if (Handle != IntPtr.Zero)
				return;
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				var reference = _members.InstanceMethods.StartCreateInstance (jniSignature, GetType (), args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (jniSignature, this, args);
			} finally {
				// Keeps the JSONObject wrapper alive until the Java constructor has returned, and
				// with it the handle stored in args.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Calls the Java method registered as "-activityInstanceId". A name that starts with '-'
		/// is not a valid Java identifier, so this method can be reached through JNI but not from
		/// Java source. GetString converts the returned string and releases its local reference; a
		/// Java null becomes a C# null.
		/// </summary>
		[Register ("-activityInstanceId", "()Ljava/lang/String;", "")]
		public unsafe string _activityInstanceId ()
		{
			// A nonvirtual call runs exactly InAppMessage's implementation, which matches the
			// class being sealed. The null argument pointer reflects a Java method that takes no
			// parameters.
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-activityInstanceId.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Each "-deprecated_" getter shares a name stem and Java return type with an undecorated
		/// getter further down, such as BackgroundColor. The Obsolete attribute only makes C#
		/// callers get a compiler warning; the JNI call itself is unaffected.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("-deprecated_backgroundColor", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_backgroundColor ()
		{
			// The member string repeats the Java name, a dot, and the descriptor. If any part
			// differs from the Java method, the lookup fails when the method is first called.
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_backgroundColor.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_body", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", "")]
		public unsafe InAppMessage.TextField _deprecated_body ()
		{
			// GetObject takes over the returned local reference and wraps it as a TextField, or
			// yields null when Java returns null.
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_body.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.TextField> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_borderColor", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_borderColor ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_borderColor.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_borderWidth", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
		public unsafe InAppMessage.Size _deprecated_borderWidth ()
		{
			// Java enum constants come back as ordinary object references, so a Size is wrapped
			// exactly like any other Java object.
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_borderWidth.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_buttonConfiguration", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;", "")]
		public unsafe InAppMessage.ButtonConfig _deprecated_buttonConfiguration ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_buttonConfiguration.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.ButtonConfig> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// FromJniHandle takes over the local reference to the java.util.List and presents it as
		/// IList&lt;Button&gt;. A Java null gives null.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("-deprecated_buttons", "()Ljava/util/List;", "")]
		public unsafe IList<InAppMessage.Button> _deprecated_buttons ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_buttons.()Ljava/util/List;", this, null);
			return JavaList<InAppMessage.Button>.FromJniHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_closeButton", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;", "")]
		public unsafe InAppMessage.CloseButton _deprecated_closeButton ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_closeButton.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.CloseButton> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_cornerRadius", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
		public unsafe InAppMessage.Size _deprecated_cornerRadius ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_cornerRadius.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Returns the Java long directly. Primitive results carry no local reference, so unlike
		/// the object getters there is nothing to release.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("-deprecated_displayDuration", "()J", "")]
		public unsafe long _deprecated_displayDuration ()
		{
			// The J in the member string declares a long result. It must agree with
			// InvokeNonvirtualInt64Method, or the lookup finds no matching method.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method ("-deprecated_displayDuration.()J", this, null);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_displayLimit", "()I", "")]
		public unsafe int _deprecated_displayLimit ()
		{
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("-deprecated_displayLimit.()I", this, null);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_endDateUtc", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date _deprecated_endDateUtc ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_endDateUtc.()Ljava/util/Date;", this, null);
			// The Date comes back as a Java.Util.Date wrapper, not as System.DateTime. No time
			// zone conversion happens on this path.
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_id", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_id ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_id.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_layoutOrder", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;", "")]
		public unsafe InAppMessage.LayoutOrder _deprecated_layoutOrder ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_layoutOrder.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;", this, null);
			// Returns the same enum type as InvokeLayoutOrder and Component15, each through its
			// own Java method.
			return global::Java.Lang.Object.GetObject<InAppMessage.LayoutOrder> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_media", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;", "")]
		public unsafe InAppMessage.Media _deprecated_media ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_media.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.Media> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_modifiedDateUtc", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date _deprecated_modifiedDateUtc ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_modifiedDateUtc.()Ljava/util/Date;", this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_priority", "()I", "")]
		public unsafe int _deprecated_priority ()
		{
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("-deprecated_priority.()I", this, null);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_startDateUtc", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date _deprecated_startDateUtc ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_startDateUtc.()Ljava/util/Date;", this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_title", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", "")]
		public unsafe InAppMessage.TextField _deprecated_title ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_title.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.TextField> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_type", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;", "")]
		public unsafe InAppMessage.Type _deprecated_type ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_type.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;", this, null);
			// The deprecated type getter can keep the name _deprecated_type. Only the undecorated
			// getter needs the Invoke prefix, because its plain name would clash with the nested
			// Type class.
			return global::Java.Lang.Object.GetObject<InAppMessage.Type> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete ("deprecated")]
		[Register ("-deprecated_windowColor", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_windowColor ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_windowColor.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Returns the message as an org.json JSONObject by calling the Java "-toJson" method, the
		/// counterpart of the JSONObject constructor above. The '-' prefix means only JNI can call
		/// it.
		/// </summary>
		[Register ("-toJson", "()Lorg/json/JSONObject;", "")]
		public unsafe JSONObject _toJson ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-toJson.()Lorg/json/JSONObject;", this, null);
			return global::Java.Lang.Object.GetObject<JSONObject> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Color values travel as Java strings and are returned unchanged. Any format checking or
		/// parsing is left to the caller.
		/// </summary>
		[Register ("backgroundColor", "()Ljava/lang/String;", "")]
		public unsafe string BackgroundColor ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("backgroundColor.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Returns the body as a TextField wrapper, the type of constructor slots p16 and p17. A
		/// Java null becomes null.
		/// </summary>
		[Register ("body", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", "")]
		public unsafe InAppMessage.TextField Body ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("body.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.TextField> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("borderColor", "()Ljava/lang/String;", "")]
		public unsafe string BorderColor ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("borderColor.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("borderWidth", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
		public unsafe InAppMessage.Size BorderWidth ()
		{
			// Size is an enum, so the border width arrives as one of its constants, not as a
			// number.
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("borderWidth.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("buttonConfiguration", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;", "")]
		public unsafe InAppMessage.ButtonConfig ButtonConfiguration ()
		{
			// Returns a ButtonConfig enum constant, the type of constructor slot p19.
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("buttonConfiguration.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.ButtonConfig> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Plain getter for the button list. It shares its return type and list conversion with
		/// Component21 and _deprecated_buttons.
		/// </summary>
		[Register ("buttons", "()Ljava/util/List;", "")]
		public unsafe IList<InAppMessage.Button> Buttons ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("buttons.()Ljava/util/List;", this, null);
			return JavaList<InAppMessage.Button>.FromJniHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Named InvokeCloseButton because C# does not allow a method of InAppMessage to share its
		/// name with the nested CloseButton class. It calls the Java closeButton() getter.
		/// </summary>
		[Register ("closeButton", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;", "")]
		public unsafe InAppMessage.CloseButton InvokeCloseButton ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("closeButton.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.CloseButton> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The componentN getters follow the Kotlin data-class convention and line up by position
		/// with the constructor parameters, N with p(N-1). Their JNI return types match: component1
		/// is a String like p0, and component3 is an int like p2.
		/// </summary>
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string Component1 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// component10 is the only component that returns a long, matching the J in slot p9 of the
		/// constructor.
		/// </summary>
		[Register ("component10", "()J", "")]
		public unsafe long Component10 ()
		{
			return _members.InstanceMethods.InvokeNonvirtualInt64Method ("component10.()J", this, null);
		}

		[Register ("component11", "()Ljava/lang/String;", "")]
		public unsafe string Component11 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component11.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component12", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
		public unsafe InAppMessage.Size Component12 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component12.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
			// component12 and component14 both return Size, matching the two Size slots p11 and
			// p13. The string components 11 and 13 sit between them, matching p10 and p12.
			return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component13", "()Ljava/lang/String;", "")]
		public unsafe string Component13 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component13.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component14", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
		public unsafe InAppMessage.Size Component14 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component14.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component15", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;", "")]
		public unsafe InAppMessage.LayoutOrder Component15 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component15.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;", this, null);
			// component15 returns LayoutOrder, matching p14.
			return global::Java.Lang.Object.GetObject<InAppMessage.LayoutOrder> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component16", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;", "")]
		public unsafe InAppMessage.Media Component16 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component16.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;", this, null);
			// component16 returns Media, matching p15, the single nested Media object that the
			// constructor takes.
			return global::Java.Lang.Object.GetObject<InAppMessage.Media> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component17", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", "")]
		public unsafe InAppMessage.TextField Component17 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component17.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", this, null);
			// component17 and component18 both return TextField, matching p16 and p17. Only
			// position tells them apart.
			return global::Java.Lang.Object.GetObject<InAppMessage.TextField> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component18", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", "")]
		public unsafe InAppMessage.TextField Component18 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component18.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.TextField> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component19", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;", "")]
		public unsafe InAppMessage.CloseButton Component19 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component19.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;", this, null);
			// component19 returns CloseButton and component20 returns ButtonConfig, matching p18
			// and p19.
			return global::Java.Lang.Object.GetObject<InAppMessage.CloseButton> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component20", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;", "")]
		public unsafe InAppMessage.ButtonConfig Component20 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component20.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.ButtonConfig> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component21", "()Ljava/util/List;", "")]
		public unsafe IList<InAppMessage.Button> Component21 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component21.()Ljava/util/List;", this, null);
			// component21 is the button list, matching p20. Its conversion is the same
			// JavaList<Button> wrapping that Buttons uses.
			return JavaList<InAppMessage.Button>.FromJniHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// One of the two int components. component3 matches p2 and component7 matches p6.
		/// </summary>
		[Register ("component3", "()I", "")]
		public unsafe int Component3 ()
		{
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("component3.()I", this, null);
		}

		[Register ("component4", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date Component4 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component4.()Ljava/util/Date;", this, null);
			// component4, component5 and component6 are the three Date getters, matching p3, p4
			// and p5 in order.
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component5", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date Component5 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component5.()Ljava/util/Date;", this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component6", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date Component6 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component6.()Ljava/util/Date;", this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component7", "()I", "")]
		public unsafe int Component7 ()
		{
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("component7.()I", this, null);
		}

		[Register ("component8", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;", "")]
		public unsafe InAppMessage.Type Component8 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component8.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;", this, null);
			// component8 returns the Type enum, matching p7.
			return global::Java.Lang.Object.GetObject<InAppMessage.Type> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component9", "()Ljava/lang/String;", "")]
		public unsafe string Component9 ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component9.()Ljava/lang/String;", this, null);
			// component9 is a String and matches p8, the string slot between the Type and the
			// long.
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Calls the Kotlin data-class copy with a full set of new values and returns a separate
		/// InAppMessage wrapper. Argument marshalling mirrors the main constructor, including the
		/// string and list conversions, their deletion and the KeepAlive calls.
		/// </summary>
		[Register ("copy", "(Ljava/lang/String;Ljava/lang/String;ILjava/util/Date;Ljava/util/Date;Ljava/util/Date;ILcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;Ljava/lang/String;JLjava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;Ljava/util/List;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;", "")]
		public unsafe InAppMessage Copy (string p0, string p1, int p2, global::Java.Util.Date p3, global::Java.Util.Date p4, global::Java.Util.Date p5, int p6, InAppMessage.Type p7, string p8, long p9, string p10, InAppMessage.Size p11, string p12, InAppMessage.Size p13, InAppMessage.LayoutOrder p14, InAppMessage.Media p15, InAppMessage.TextField p16, InAppMessage.TextField p17, InAppMessage.CloseButton p18, InAppMessage.ButtonConfig p19, IList<InAppMessage.Button> p20)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p8 = JNIEnv.NewString (p8);
			IntPtr native_p10 = JNIEnv.NewString (p10);
			IntPtr native_p12 = JNIEnv.NewString (p12);
			IntPtr native_p20 = JavaList<InAppMessage.Button>.ToLocalJniHandle (p20);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [21];
				args [0] = new JniArgumentValue (native_p0);
				args [1] = new JniArgumentValue (native_p1);
				args [2] = new JniArgumentValue (p2);
				args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : p3.Handle);
				args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : p4.Handle);
				args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : p5.Handle);
				args [6] = new JniArgumentValue (p6);
				args [7] = new JniArgumentValue (p7 == null ? IntPtr.Zero : p7.Handle);
				args [8] = new JniArgumentValue (native_p8);
				args [9] = new JniArgumentValue (p9);
				args [10] = new JniArgumentValue (native_p10);
				args [11] = new JniArgumentValue (p11 == null ? IntPtr.Zero : p11.Handle);
				args [12] = new JniArgumentValue (native_p12);
				args [13] = new JniArgumentValue (p13 == null ? IntPtr.Zero : p13.Handle);
				args [14] = new JniArgumentValue (p14 == null ? IntPtr.Zero : p14.Handle);
				args [15] = new JniArgumentValue (p15 == null ? IntPtr.Zero : p15.Handle);
				args [16] = new JniArgumentValue (p16 == null ? IntPtr.Zero : p16.Handle);
				args [17] = new JniArgumentValue (p17 == null ? IntPtr.Zero : p17.Handle);
				args [18] = new JniArgumentValue (p18 == null ? IntPtr.Zero : p18.Handle);
				args [19] = new JniArgumentValue (p19 == null ? IntPtr.Zero : p19.Handle);
				args [20] = new JniArgumentValue (native_p20);
				// copy is an ordinary instance method, so there is no Start/Finish pair. The
				// result arrives as a local reference that GetObject wraps and takes over.
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;Ljava/lang/String;ILjava/util/Date;Ljava/util/Date;Ljava/util/Date;ILcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;Ljava/lang/String;JLjava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;Ljava/util/List;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;", this, args);
				return global::Java.Lang.Object.GetObject<InAppMessage> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p8);
				JNIEnv.DeleteLocalRef (native_p10);
				JNIEnv.DeleteLocalRef (native_p12);
				JNIEnv.DeleteLocalRef (native_p20);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
				GC.KeepAlive (p5);
				GC.KeepAlive (p7);
				GC.KeepAlive (p11);
				GC.KeepAlive (p13);
				GC.KeepAlive (p14);
				GC.KeepAlive (p15);
				GC.KeepAlive (p16);
				GC.KeepAlive (p17);
				GC.KeepAlive (p18);
				GC.KeepAlive (p19);
				GC.KeepAlive (p20);
			}
		}

		/// <summary>
		/// Like BorderWidth, the corner radius is a Size constant rather than a number.
		/// </summary>
		[Register ("cornerRadius", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
		public unsafe InAppMessage.Size CornerRadius ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("cornerRadius.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// describeContents comes from Parcelable, so it is called with InvokeAbstractInt32Method.
		/// That call dispatches virtually on the Java object instead of fixing this class's
		/// implementation, as the nonvirtual getters do.
		/// </summary>
		[Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			return _members.InstanceMethods.InvokeAbstractInt32Method ("describeContents.()I", this, null);
		}

		/// <summary>
		/// Returns the raw Java long. No unit conversion happens here.
		/// </summary>
		[Register ("displayDuration", "()J", "")]
		public unsafe long DisplayDuration ()
		{
			return _members.InstanceMethods.InvokeNonvirtualInt64Method ("displayDuration.()J", this, null);
		}

		/// <summary>
		/// DisplayLimit and Priority return raw Java ints with no range checks in this class.
		/// </summary>
		[Register ("displayLimit", "()I", "")]
		public unsafe int DisplayLimit ()
		{
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("displayLimit.()I", this, null);
		}

		/// <summary>
		/// Returns a Java.Util.Date wrapper. The Utc in the name is not checked or applied on this
		/// path.
		/// </summary>
		[Register ("endDateUtc", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date EndDateUtc ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("endDateUtc.()Ljava/util/Date;", this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("id", "()Ljava/lang/String;", "")]
		public unsafe string Id ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("id.()Ljava/lang/String;", this, null);
			// The identifier is returned as a Java string, and a Java null becomes null.
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Prefixed with Invoke because InAppMessage already contains a nested class named
		/// LayoutOrder. InvokeMedia and InvokeType below are named the same way for the nested
		/// Media and Type classes.
		/// </summary>
		[Register ("layoutOrder", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;", "")]
		public unsafe InAppMessage.LayoutOrder InvokeLayoutOrder ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("layoutOrder.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.LayoutOrder> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("media", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;", "")]
		public unsafe InAppMessage.Media InvokeMedia ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("media.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;", this, null);
			// Returns the nested Media object that the constructor took as p15.
			return global::Java.Lang.Object.GetObject<InAppMessage.Media> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("modifiedDateUtc", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date ModifiedDateUtc ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("modifiedDateUtc.()Ljava/util/Date;", this, null);
			// The third Date getter, next to StartDateUtc and EndDateUtc. All three return
			// Java.Util.Date wrappers.
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("priority", "()I", "")]
		public unsafe int Priority ()
		{
			// Priority is a raw Java int. This class never compares or sorts messages by it.
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("priority.()I", this, null);
		}

		[Register ("startDateUtc", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date StartDateUtc ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("startDateUtc.()Ljava/util/Date;", this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("title", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", "")]
		public unsafe InAppMessage.TextField Title ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("title.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.TextField> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Calls the Java type() getter. The result is the nested InAppMessage.Type enum, not
		/// System.Type.
		/// </summary>
		[Register ("type", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;", "")]
		public unsafe InAppMessage.Type InvokeType ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("type.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;", this, null);
			return global::Java.Lang.Object.GetObject<InAppMessage.Type> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("windowColor", "()Ljava/lang/String;", "")]
		public unsafe string WindowColor ()
		{
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("windowColor.()Ljava/lang/String;", this, null);
			// Another color string, returned exactly as Java stores it.
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Writes this message into p0 by calling Java writeToParcel virtually through the
		/// Parcelable interface. The receiving side rebuilds the message through Creator.
		/// </summary>
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (Parcel p0, [GeneratedEnum] ParcelableWriteFlags p1)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// ParcelableWriteFlags is a C# enum over Android's int flags, so the cast recovers
				// the raw value. For example, ReturnValue becomes 1.
				args [1] = new JniArgumentValue ((int) p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
			} finally {
				// Keeps the Parcel wrapper alive so its handle in args stays valid during the Java
				// write.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Parcelable peer for the Java InAppMessage$Media class. It is built from six values,
		/// three strings, an ImageSize and two Size constants, and has the same three accessor
		/// styles as InAppMessage plus its own Parcelable members.
		/// </summary>
		[Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Media", DoNotGenerateAcw = true)]
		public sealed class Media : global::Java.Lang.Object, IParcelable
		{
			/// <summary>
			/// A separate table for the Java Media class. Because it has the same name, this field
			/// hides the outer _members, so every call inside Media resolves against the Media
			/// class and not InAppMessage.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Media", typeof (InAppMessage.Media));

			[Register ("CREATOR")]
			public static IParcelableCreator Creator {
				// Media's own CREATOR, read from the Media class. It is distinct from
				// InAppMessage.Creator.
				get { return global::Java.Lang.Object.GetObject<IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Media object, such as the one InvokeMedia returns.
			/// </summary>
			internal Media (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Slots alternate between strings and enum wrappers. p0, p2 and p4 become Java
			/// strings; p1 is an ImageSize, and p3 and p5 are Size constants, in descriptor order.
			/// </summary>
			[Register (".ctor", "(Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;)V", "")]
			public unsafe Media (string p0, InAppMessage.Media.ImageSize p1, string p2, InAppMessage.Size p3, string p4, InAppMessage.Size p5)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string jniSignature = "(Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;)V";
				if (Handle != IntPtr.Zero)
					return;
				// Three string local references, each deleted in the finally block whether or not
				// construction succeeds.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p4 = JNIEnv.NewString (p4);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [6];
					args [0] = new JniArgumentValue (native_p0);
					args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
					args [2] = new JniArgumentValue (native_p2);
					args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : p3.Handle);
					args [4] = new JniArgumentValue (native_p4);
					args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : p5.Handle);
					var reference = _members.InstanceMethods.StartCreateInstance (jniSignature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes construction after SetHandle has bound the new object, the same
					// two-step order the other constructors follow.
					_members.InstanceMethods.FinishCreateInstance (jniSignature, this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p2);
					JNIEnv.DeleteLocalRef (native_p4);
					GC.KeepAlive (p1);
					GC.KeepAlive (p3);
					GC.KeepAlive (p5);
				}
			}

			/// <summary>
			/// Default-arguments form of the Media constructor. p6 is the mask over p0 to p5, and
			/// p7 is the marker. For example, p6 = 0b110000 = 48 lets p4 and p5 take their defaults
			/// while p0 to p3 are used as passed.
			/// </summary>
			[Register (".ctor", "(Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;ILkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Media (string p0, InAppMessage.Media.ImageSize p1, string p2, InAppMessage.Size p3, string p4, InAppMessage.Size p5, int p6, DefaultConstructorMarker p7)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string jniSignature = "(Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;ILkotlin/jvm/internal/DefaultConstructorMarker;)V";
				if (Handle != IntPtr.Zero)
					return;
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p4 = JNIEnv.NewString (p4);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [8];
					args [0] = new JniArgumentValue (native_p0);
					args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
					args [2] = new JniArgumentValue (native_p2);
					args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : p3.Handle);
					args [4] = new JniArgumentValue (native_p4);
					args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : p5.Handle);
					// The mask slot is a plain int. A value of 0 makes this constructor behave
					// like the six-argument one.
					args [6] = new JniArgumentValue (p6);
					args [7] = new JniArgumentValue (p7 == null ? IntPtr.Zero : p7.Handle);
					var reference = _members.InstanceMethods.StartCreateInstance (jniSignature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (jniSignature, this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p2);
					JNIEnv.DeleteLocalRef (native_p4);
					GC.KeepAlive (p1);
					GC.KeepAlive (p3);
					GC.KeepAlive (p5);
					GC.KeepAlive (p7);
				}
			}

			/// <summary>
			/// The deprecated Media getters call Media's own Java methods through Media's table,
			/// even where a name such as "-deprecated_borderColor" also exists on InAppMessage.
			/// </summary>
			[Obsolete ("deprecated")]
			[Register ("-deprecated_altText", "()Ljava/lang/String;", "")]
			public unsafe string _deprecated_altText ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_altText.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_borderColor", "()Ljava/lang/String;", "")]
			public unsafe string _deprecated_borderColor ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_borderColor.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_borderWidth", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size _deprecated_borderWidth ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_borderWidth.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_cornerRadius", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size _deprecated_cornerRadius ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_cornerRadius.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_size", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;", "")]
			public unsafe InAppMessage.Media.ImageSize _deprecated_size ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_size.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Media.ImageSize> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_url", "()Ljava/lang/String;", "")]
			public unsafe string _deprecated_url ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_url.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// JSON form of the media part alone, taken from the Java Media class, not the whole
			/// message.
			/// </summary>
			[Register ("-toJson", "()Lorg/json/JSONObject;", "")]
			public unsafe JSONObject _toJson ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-toJson.()Lorg/json/JSONObject;", this, null);
				return global::Java.Lang.Object.GetObject<JSONObject> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("altText", "()Ljava/lang/String;", "")]
			public unsafe string AltText ()
			{
				// The alternative text string comes back unchanged, and a Java null becomes null.
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("altText.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("borderColor", "()Ljava/lang/String;", "")]
			public unsafe string BorderColor ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("borderColor.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("borderWidth", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size BorderWidth ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("borderWidth.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component1", "()Ljava/lang/String;", "")]
			public unsafe string Component1 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// component2 returns ImageSize, matching p1. Size() below returns the same enum type.
			/// </summary>
			[Register ("component2", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;", "")]
			public unsafe InAppMessage.Media.ImageSize Component2 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Media.ImageSize> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component3", "()Ljava/lang/String;", "")]
			public unsafe string Component3 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component3.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component4", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size Component4 ()
			{
				// component4 and component6 both return Size, matching p3 and p5. The string
				// components 3 and 5 match p2 and p4.
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component4.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component5", "()Ljava/lang/String;", "")]
			public unsafe string Component5 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component5.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component6", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size Component6 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component6.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Copy with six new values. It marshals them like the six-argument constructor and
			/// returns a separate Media wrapper.
			/// </summary>
			[Register ("copy", "(Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;", "")]
			public unsafe InAppMessage.Media Copy (string p0, InAppMessage.Media.ImageSize p1, string p2, InAppMessage.Size p3, string p4, InAppMessage.Size p5)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p4 = JNIEnv.NewString (p4);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [6];
					args [0] = new JniArgumentValue (native_p0);
					args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
					args [2] = new JniArgumentValue (native_p2);
					args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : p3.Handle);
					args [4] = new JniArgumentValue (native_p4);
					args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : p5.Handle);
					// An ordinary instance call. The new Media comes back as a local reference,
					// which GetObject takes over.
					var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media;", this, args);
					return global::Java.Lang.Object.GetObject<InAppMessage.Media> (result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p2);
					JNIEnv.DeleteLocalRef (native_p4);
					GC.KeepAlive (p1);
					GC.KeepAlive (p3);
					GC.KeepAlive (p5);
				}
			}

			[Register ("cornerRadius", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size CornerRadius ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("cornerRadius.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Dispatched virtually through Parcelable, like InAppMessage.DescribeContents.
			/// </summary>
			[Register ("describeContents", "()I", "")]
			public unsafe int DescribeContents ()
			{
				return _members.InstanceMethods.InvokeAbstractInt32Method ("describeContents.()I", this, null);
			}

			/// <summary>
			/// Returns Media.ImageSize, not InAppMessage.Size. The method name follows the Java
			/// size() getter.
			/// </summary>
			[Register ("size", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;", "")]
			public unsafe InAppMessage.Media.ImageSize Size ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("size.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Media.ImageSize> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("url", "()Ljava/lang/String;", "")]
			public unsafe string Url ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("url.()Ljava/lang/String;", this, null);
				// The media location string as Java stores it. No URI parsing or validation
				// happens here.
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Same parcel write as InAppMessage.WriteToParcel, but dispatched through Media's own
			/// member table.
			/// </summary>
			[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
			public unsafe void WriteToParcel (Parcel p0, [GeneratedEnum] ParcelableWriteFlags p1)
			{
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [2];
					args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
					args [1] = new JniArgumentValue ((int) p1);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Java enum nested in Media with three constants, exposed as static properties. It is
			/// a different type from InAppMessage.Size, even though both appear in Media's
			/// constructor.
			/// </summary>
			[Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize", DoNotGenerateAcw = true)]
			public sealed class ImageSize : global::Java.Lang.Enum
			{
				/// <summary>
				/// Table for the ImageSize enum class. It hides Media's _members inside this class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize", typeof (InAppMessage.Media.ImageSize));

				/// <summary>
				/// Each read fetches the static field again and wraps the resulting local
				/// reference. Cache the value when it is read in a loop.
				/// </summary>
				[Register ("full")]
				public static InAppMessage.Media.ImageSize Full {
					get { return global::Java.Lang.Object.GetObject<InAppMessage.Media.ImageSize> (_members.StaticFields.GetObjectValue ("full.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("inset")]
				public static InAppMessage.Media.ImageSize Inset {
					get { return global::Java.Lang.Object.GetObject<InAppMessage.Media.ImageSize> (_members.StaticFields.GetObjectValue ("inset.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("e2e")]
				public static InAppMessage.Media.ImageSize E2e {
					get { return global::Java.Lang.Object.GetObject<InAppMessage.Media.ImageSize> (_members.StaticFields.GetObjectValue ("e2e.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				/// <summary>
				/// JNI class reference of the enum, taken from its own table.
				/// </summary>
				internal static IntPtr class_ref {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Java enum constants are never constructed from C#. This constructor only wraps
				/// constants that Java returns, from the properties, ValueOf or Values.
				/// </summary>
				internal ImageSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Uses Java's Enum.valueOf, so p0 must match a constant name exactly, including
				/// case: "full", "inset" or "e2e". Any other name, or null, makes Java throw, and
				/// the exception surfaces here as a managed exception.
				/// </summary>
				[Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;", "")]
				public static unsafe InAppMessage.Media.ImageSize ValueOf (string p0)
				{
					IntPtr native_p0 = JNIEnv.NewString (p0);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (native_p0);
						// A static call, so there is no receiver and only the name string in args
						// is passed.
						var result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;", args);
						return global::Java.Lang.Object.GetObject<InAppMessage.Media.ImageSize> (result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}

				/// <summary>
				/// Java's values() returns a new array holding every constant in declaration order.
				/// </summary>
				[Register ("values", "()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;", "")]
				public static unsafe InAppMessage.Media.ImageSize[] Values ()
				{
					var result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize;", null);
					// GetArray takes over the Java array's local reference and converts each
					// element into an ImageSize wrapper.
					return (InAppMessage.Media.ImageSize[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (InAppMessage.Media.ImageSize));
				}
			}
		}

		/// <summary>
		/// Parcelable peer for the Java InAppMessage$TextField class. It is built from a string, a
		/// Size, a second string and an Alignment. InAppMessage takes two of them, in slots p16 and
		/// p17.
		/// </summary>
		[Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage$TextField", DoNotGenerateAcw = true)]
		public sealed class TextField : global::Java.Lang.Object, IParcelable
		{
			/// <summary>
			/// TextField's own table. It hides the outer _members, so the getters below resolve
			/// against the Java TextField class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage$TextField", typeof (InAppMessage.TextField));

			[Register ("CREATOR")]
			public static IParcelableCreator Creator {
				get { return global::Java.Lang.Object.GetObject<IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal TextField (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// p0 and p2 are the two string slots and become local references. p1 is a Size and p3
			/// an Alignment, passed as handles and kept alive.
			/// </summary>
			[Register (".ctor", "(Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;)V", "")]
			public unsafe TextField (string p0, InAppMessage.Size p1, string p2, InAppMessage.Alignment p3)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string jniSignature = "(Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;)V";
				if (Handle != IntPtr.Zero)
					return;
				// Both strings are converted before the try. The finally block deletes them after
				// the constructor call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [4];
					args [0] = new JniArgumentValue (native_p0);
					args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
					args [2] = new JniArgumentValue (native_p2);
					args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : p3.Handle);
					var reference = _members.InstanceMethods.StartCreateInstance (jniSignature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (jniSignature, this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p2);
					GC.KeepAlive (p1);
					GC.KeepAlive (p3);
				}
			}

			/// <summary>
			/// Default-arguments form. p4 is a four-bit mask over p0 to p3, and p5 is the marker.
			/// For example, p4 = 8 lets only p3, the alignment, take its default.
			/// </summary>
			[Register (".ctor", "(Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;ILkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe TextField (string p0, InAppMessage.Size p1, string p2, InAppMessage.Alignment p3, int p4, DefaultConstructorMarker p5)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string jniSignature = "(Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;ILkotlin/jvm/internal/DefaultConstructorMarker;)V";
				if (Handle != IntPtr.Zero)
					return;
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [6];
					args [0] = new JniArgumentValue (native_p0);
					args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
					args [2] = new JniArgumentValue (native_p2);
					args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : p3.Handle);
					// The mask reaches Java as a plain int. A value of 0 uses all four values as
					// passed.
					args [4] = new JniArgumentValue (p4);
					args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : p5.Handle);
					var reference = _members.InstanceMethods.StartCreateInstance (jniSignature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (jniSignature, this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p2);
					GC.KeepAlive (p1);
					GC.KeepAlive (p3);
					GC.KeepAlive (p5);
				}
			}

			/// <summary>
			/// Returns the outer InAppMessage.Alignment enum, the same type as the undecorated
			/// Alignment() getter.
			/// </summary>
			[Obsolete ("deprecated")]
			[Register ("-deprecated_alignment", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", "")]
			public unsafe InAppMessage.Alignment _deprecated_alignment ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_alignment.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Alignment> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_fontColor", "()Ljava/lang/String;", "")]
			public unsafe string _deprecated_fontColor ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_fontColor.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_fontSize", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size _deprecated_fontSize ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_fontSize.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_text", "()Ljava/lang/String;", "")]
			public unsafe string _deprecated_text ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_text.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("-toJson", "()Lorg/json/JSONObject;", "")]
			public unsafe JSONObject _toJson ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-toJson.()Lorg/json/JSONObject;", this, null);
				return global::Java.Lang.Object.GetObject<JSONObject> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Returns the outer InAppMessage.Alignment enum. TextField and CloseButton both use
			/// this type.
			/// </summary>
			[Register ("alignment", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", "")]
			public unsafe InAppMessage.Alignment Alignment ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("alignment.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Alignment> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component1", "()Ljava/lang/String;", "")]
			public unsafe string Component1 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component2", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size Component2 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component3", "()Ljava/lang/String;", "")]
			public unsafe string Component3 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component3.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component4", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", "")]
			public unsafe InAppMessage.Alignment Component4 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component4.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Alignment> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Copy with four new values. Marshalling matches the four-argument constructor, and
			/// the result is a separate TextField wrapper.
			/// </summary>
			[Register ("copy", "(Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", "")]
			public unsafe InAppMessage.TextField Copy (string p0, InAppMessage.Size p1, string p2, InAppMessage.Alignment p3)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [4];
					args [0] = new JniArgumentValue (native_p0);
					args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
					args [2] = new JniArgumentValue (native_p2);
					args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : p3.Handle);
					// Ordinary instance call. GetObject takes over the returned local reference.
					var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$TextField;", this, args);
					return global::Java.Lang.Object.GetObject<InAppMessage.TextField> (result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p2);
					GC.KeepAlive (p1);
					GC.KeepAlive (p3);
				}
			}

			[Register ("describeContents", "()I", "")]
			public unsafe int DescribeContents ()
			{
				return _members.InstanceMethods.InvokeAbstractInt32Method ("describeContents.()I", this, null);
			}

			/// <summary>
			/// The font color comes back as the Java string, with no parsing on this side.
			/// </summary>
			[Register ("fontColor", "()Ljava/lang/String;", "")]
			public unsafe string FontColor ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fontColor.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("fontSize", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size FontSize ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fontSize.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// The displayed text as a Java string. A Java null becomes null.
			/// </summary>
			[Register ("text", "()Ljava/lang/String;", "")]
			public unsafe string Text ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("text.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Writes this text field into p0 through the Parcelable interface. The flags are cast
			/// to their int value.
			/// </summary>
			[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
			public unsafe void WriteToParcel (Parcel p0, [GeneratedEnum] ParcelableWriteFlags p1)
			{
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [2];
					args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
					args [1] = new JniArgumentValue ((int) p1);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
				} finally {
					GC.KeepAlive (p0);
				}
			}
		}

		/// <summary>
		/// Parcelable peer for the Java InAppMessage$CloseButton class, holding a single Alignment.
		/// It offers a no-argument constructor, a one-argument constructor, the default-arguments
		/// form and the static factory DefaultCloseButton.
		/// </summary>
		[Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton", DoNotGenerateAcw = true)]
		public sealed class CloseButton : global::Java.Lang.Object, IParcelable
		{
			/// <summary>
			/// CloseButton's own table, hiding the outer _members inside this class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton", typeof (InAppMessage.CloseButton));

			[Register ("CREATOR")]
			public static IParcelableCreator Creator {
				get { return global::Java.Lang.Object.GetObject<IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal CloseButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The ()V constructor takes no arguments, so a null args pointer goes to both creation
			/// steps and nothing needs cleanup.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe CloseButton ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string jniSignature = "()V";
				if (Handle != IntPtr.Zero)
					return;
				var reference = _members.InstanceMethods.StartCreateInstance (jniSignature, GetType (), null);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (jniSignature, this, null);
			}

			/// <summary>
			/// Creates a close button with the given alignment. A null p0 reaches Java as null.
			/// </summary>
			[Register (".ctor", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;)V", "")]
			public unsafe CloseButton (InAppMessage.Alignment p0)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string jniSignature = "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
					var reference = _members.InstanceMethods.StartCreateInstance (jniSignature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (jniSignature, this, args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Default-arguments form. p1 is a one-bit mask over p0: 1 asks Java to use the default
			/// alignment, and 0 uses p0 as passed. p2 is the marker.
			/// </summary>
			[Register (".ctor", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;ILkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe CloseButton (InAppMessage.Alignment p0, int p1, DefaultConstructorMarker p2)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string jniSignature = "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;ILkotlin/jvm/internal/DefaultConstructorMarker;)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [3];
					args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
					// Mask slot, passed as a plain JNI int.
					args [1] = new JniArgumentValue (p1);
					args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : p2.Handle);
					var reference = _members.InstanceMethods.StartCreateInstance (jniSignature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (jniSignature, this, args);
				} finally {
					GC.KeepAlive (p0);
					GC.KeepAlive (p2);
				}
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_alignment", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", "")]
			public unsafe InAppMessage.Alignment _deprecated_alignment ()
			{
				// Deprecated twin of Alignment(), returning the same enum type.
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_alignment.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Alignment> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("-toJson", "()Lorg/json/JSONObject;", "")]
			public unsafe JSONObject _toJson ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-toJson.()Lorg/json/JSONObject;", this, null);
				return global::Java.Lang.Object.GetObject<JSONObject> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("alignment", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", "")]
			public unsafe InAppMessage.Alignment Alignment ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("alignment.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Alignment> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component1", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", "")]
			public unsafe InAppMessage.Alignment Component1 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Alignment> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Copy with a new alignment. It returns a separate CloseButton wrapper and leaves this
			/// one as it is on the managed side.
			/// </summary>
			[Register ("copy", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;", "")]
			public unsafe InAppMessage.CloseButton Copy (InAppMessage.Alignment p0)
			{
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
					var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;", this, args);
					return global::Java.Lang.Object.GetObject<InAppMessage.CloseButton> (result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Static factory on the Java class, invoked with no receiver. Whether Java returns a
			/// shared or a new object is decided on the Java side.
			/// </summary>
			[Register ("defaultCloseButton", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;", "")]
			public static unsafe InAppMessage.CloseButton DefaultCloseButton ()
			{
				// StaticMethods resolves against CloseButton's class, and the null args pointer
				// reflects a Java method with no parameters.
				var result = _members.StaticMethods.InvokeObjectMethod ("defaultCloseButton.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton;", null);
				return global::Java.Lang.Object.GetObject<InAppMessage.CloseButton> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("describeContents", "()I", "")]
			public unsafe int DescribeContents ()
			{
				// Dispatched virtually through Parcelable, like the other DescribeContents
				// methods.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("describeContents.()I", this, null);
			}

			[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
			public unsafe void WriteToParcel (Parcel p0, [GeneratedEnum] ParcelableWriteFlags p1)
			{
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [2];
					args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
					args [1] = new JniArgumentValue ((int) p1);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
				} finally {
					GC.KeepAlive (p0);
				}
			}
		}

		/// <summary>
		/// Parcelable peer for one Java InAppMessage$Button, built from eleven values. InAppMessage
		/// holds a list of these in slot p20, and each one carries an ActionType from Button's own
		/// nested enum.
		/// </summary>
		[Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Button", DoNotGenerateAcw = true)]
		public sealed class Button : global::Java.Lang.Object, IParcelable
		{
			/// <summary>
			/// Button's own table, hiding the outer _members so that the getters resolve against
			/// the Java Button class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Button", typeof (InAppMessage.Button));

			[Register ("CREATOR")]
			public static IParcelableCreator Creator {
				get { return global::Java.Lang.Object.GetObject<IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Six of the eleven slots are strings (p0, p2, p4, p5, p7 and p8) and become local
			/// references that the finally block deletes. p1 is the only int, and p3, p6, p9 and
			/// p10 are wrappers kept alive.
			/// </summary>
			[Register (".ctor", "(Ljava/lang/String;ILjava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;)V", "")]
			public unsafe Button (string p0, int p1, string p2, InAppMessage.Button.ActionType p3, string p4, string p5, InAppMessage.Size p6, string p7, string p8, InAppMessage.Size p9, InAppMessage.Size p10)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string jniSignature = "(Ljava/lang/String;ILjava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;)V";
				if (Handle != IntPtr.Zero)
					return;
				// All six strings are converted before the try. Each one is deleted in the finally
				// block, in the same order it was created.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p4 = JNIEnv.NewString (p4);
				IntPtr native_p5 = JNIEnv.NewString (p5);
				IntPtr native_p7 = JNIEnv.NewString (p7);
				IntPtr native_p8 = JNIEnv.NewString (p8);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [11];
					args [0] = new JniArgumentValue (native_p0);
					args [1] = new JniArgumentValue (p1);
					args [2] = new JniArgumentValue (native_p2);
					args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : p3.Handle);
					args [4] = new JniArgumentValue (native_p4);
					args [5] = new JniArgumentValue (native_p5);
					args [6] = new JniArgumentValue (p6 == null ? IntPtr.Zero : p6.Handle);
					args [7] = new JniArgumentValue (native_p7);
					args [8] = new JniArgumentValue (native_p8);
					args [9] = new JniArgumentValue (p9 == null ? IntPtr.Zero : p9.Handle);
					args [10] = new JniArgumentValue (p10 == null ? IntPtr.Zero : p10.Handle);
					// Same two-step creation as the other constructors, with SetHandle between the
					// steps.
					var reference = _members.InstanceMethods.StartCreateInstance (jniSignature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (jniSignature, this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p2);
					JNIEnv.DeleteLocalRef (native_p4);
					JNIEnv.DeleteLocalRef (native_p5);
					JNIEnv.DeleteLocalRef (native_p7);
					JNIEnv.DeleteLocalRef (native_p8);
					GC.KeepAlive (p3);
					GC.KeepAlive (p6);
					GC.KeepAlive (p9);
					GC.KeepAlive (p10);
				}
			}

			/// <summary>
			/// Inside Button, the short names ActionType and Size resolve to Button.ActionType and
			/// the outer InAppMessage.Size, the same types the main constructor spells out. p11 is
			/// the mask over p0 to p10; for example, 1 &lt;&lt; 10 = 1024 lets only p10 take its
			/// default. p12 is the marker.
			/// </summary>
			[Register (".ctor", "(Ljava/lang/String;ILjava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;ILkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Button (string p0, int p1, string p2, ActionType p3, string p4, string p5, Size p6,
				string p7, string p8, Size p9, Size p10, int p11, DefaultConstructorMarker p12)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string jniSignature = "(Ljava/lang/String;ILjava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;ILkotlin/jvm/internal/DefaultConstructorMarker;)V";
				if (Handle != IntPtr.Zero)
					return;
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p4 = JNIEnv.NewString (p4);
				IntPtr native_p5 = JNIEnv.NewString (p5);
				IntPtr native_p7 = JNIEnv.NewString (p7);
				IntPtr native_p8 = JNIEnv.NewString (p8);
				try {
					// Thirteen slots: the eleven values, then the mask and the marker.
					JniArgumentValue* args = stackalloc JniArgumentValue [13];
					args [0] = new JniArgumentValue (native_p0);
					args [1] = new JniArgumentValue (p1);
					args [2] = new JniArgumentValue (native_p2);
					args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : p3.Handle);
					args [4] = new JniArgumentValue (native_p4);
					args [5] = new JniArgumentValue (native_p5);
					args [6] = new JniArgumentValue (p6 == null ? IntPtr.Zero : p6.Handle);
					args [7] = new JniArgumentValue (native_p7);
					args [8] = new JniArgumentValue (native_p8);
					args [9] = new JniArgumentValue (p9 == null ? IntPtr.Zero : p9.Handle);
					args [10] = new JniArgumentValue (p10 == null ? IntPtr.Zero : p10.Handle);
					// Mask slot. A value of 0 makes this constructor behave like the
					// eleven-argument one.
					args [11] = new JniArgumentValue (p11);
					args [12] = new JniArgumentValue (p12 == null ? IntPtr.Zero : p12.Handle);
					var reference = _members.InstanceMethods.StartCreateInstance (jniSignature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (jniSignature, this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p2);
					JNIEnv.DeleteLocalRef (native_p4);
					JNIEnv.DeleteLocalRef (native_p5);
					JNIEnv.DeleteLocalRef (native_p7);
					JNIEnv.DeleteLocalRef (native_p8);
					GC.KeepAlive (p3);
					GC.KeepAlive (p6);
					GC.KeepAlive (p9);
					GC.KeepAlive (p10);
					GC.KeepAlive (p12);
				}
			}

			/// <summary>
			/// The deprecated Button getters call Button's own Java methods. The Obsolete attribute
			/// only produces a compiler warning.
			/// </summary>
			[Obsolete ("deprecated")]
			[Register ("-deprecated_action", "()Ljava/lang/String;", "")]
			public unsafe string _deprecated_action ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_action.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_actionType", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;", "")]
			public unsafe InAppMessage.Button.ActionType _deprecated_actionType ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_actionType.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Button.ActionType> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_backgroundColor", "()Ljava/lang/String;", "")]
			public unsafe string _deprecated_backgroundColor ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_backgroundColor.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_borderColor", "()Ljava/lang/String;", "")]
			public unsafe string _deprecated_borderColor ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_borderColor.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_borderWidth", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size _deprecated_borderWidth ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_borderWidth.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_cornerRadius", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size _deprecated_cornerRadius ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_cornerRadius.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_fontColor", "()Ljava/lang/String;", "")]
			public unsafe string _deprecated_fontColor ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_fontColor.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_fontSize", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size _deprecated_fontSize ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_fontSize.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_id", "()Ljava/lang/String;", "")]
			public unsafe string _deprecated_id ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_id.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Deprecated twin of Index(), returning the same raw int.
			/// </summary>
			[Obsolete ("deprecated")]
			[Register ("-deprecated_index", "()I", "")]
			public unsafe int _deprecated_index ()
			{
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("-deprecated_index.()I", this, null);
			}

			[Obsolete ("deprecated")]
			[Register ("-deprecated_text", "()Ljava/lang/String;", "")]
			public unsafe string _deprecated_text ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_text.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("-toJson", "()Lorg/json/JSONObject;", "")]
			public unsafe JSONObject _toJson ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-toJson.()Lorg/json/JSONObject;", this, null);
				return global::Java.Lang.Object.GetObject<JSONObject> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// The action value is a plain string. How it is read depends on InvokeActionType, and
			/// this class does not check it.
			/// </summary>
			[Register ("action", "()Ljava/lang/String;", "")]
			public unsafe string Action ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("action.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Named InvokeActionType because Button already contains a nested class called
			/// ActionType. It calls the Java actionType() getter.
			/// </summary>
			[Register ("actionType", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;", "")]
			public unsafe InAppMessage.Button.ActionType InvokeActionType ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("actionType.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Button.ActionType> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("backgroundColor", "()Ljava/lang/String;", "")]
			public unsafe string BackgroundColor ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("backgroundColor.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("borderColor", "()Ljava/lang/String;", "")]
			public unsafe string BorderColor ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("borderColor.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("borderWidth", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size BorderWidth ()
			{
				// Button borders use the shared InAppMessage.Size enum, like the message and media
				// borders.
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("borderWidth.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component1", "()Ljava/lang/String;", "")]
			public unsafe string Component1 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component10", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size Component10 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component10.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component11", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size Component11 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component11.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// component2 is the button's only int, matching p1 and the type that Index returns.
			/// </summary>
			[Register ("component2", "()I", "")]
			public unsafe int Component2 ()
			{
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("component2.()I", this, null);
			}

			[Register ("component3", "()Ljava/lang/String;", "")]
			public unsafe string Component3 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component3.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component4", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;", "")]
			public unsafe InAppMessage.Button.ActionType Component4 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component4.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;", this, null);
				// component4 returns ActionType, matching p3.
				return global::Java.Lang.Object.GetObject<InAppMessage.Button.ActionType> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component5", "()Ljava/lang/String;", "")]
			public unsafe string Component5 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component5.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component6", "()Ljava/lang/String;", "")]
			public unsafe string Component6 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component6.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component7", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size Component7 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component7.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component8", "()Ljava/lang/String;", "")]
			public unsafe string Component8 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component8.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("component9", "()Ljava/lang/String;", "")]
			public unsafe string Component9 ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component9.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Copy with eleven new values. Marshalling matches the main Button constructor,
			/// including deleting the six string references.
			/// </summary>
			[Register ("copy", "(Ljava/lang/String;ILjava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button;", "")]
			public unsafe InAppMessage.Button Copy (string p0, int p1, string p2, InAppMessage.Button.ActionType p3, string p4, string p5, InAppMessage.Size p6, string p7, string p8, InAppMessage.Size p9, InAppMessage.Size p10)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p4 = JNIEnv.NewString (p4);
				IntPtr native_p5 = JNIEnv.NewString (p5);
				IntPtr native_p7 = JNIEnv.NewString (p7);
				IntPtr native_p8 = JNIEnv.NewString (p8);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [11];
					args [0] = new JniArgumentValue (native_p0);
					args [1] = new JniArgumentValue (p1);
					args [2] = new JniArgumentValue (native_p2);
					args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : p3.Handle);
					args [4] = new JniArgumentValue (native_p4);
					args [5] = new JniArgumentValue (native_p5);
					args [6] = new JniArgumentValue (p6 == null ? IntPtr.Zero : p6.Handle);
					args [7] = new JniArgumentValue (native_p7);
					args [8] = new JniArgumentValue (native_p8);
					args [9] = new JniArgumentValue (p9 == null ? IntPtr.Zero : p9.Handle);
					args [10] = new JniArgumentValue (p10 == null ? IntPtr.Zero : p10.Handle);
					// Ordinary instance call. The result is a separate Button wrapper that takes
					// over the local reference.
					var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;ILjava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button;", this, args);
					return global::Java.Lang.Object.GetObject<InAppMessage.Button> (result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p2);
					JNIEnv.DeleteLocalRef (native_p4);
					JNIEnv.DeleteLocalRef (native_p5);
					JNIEnv.DeleteLocalRef (native_p7);
					JNIEnv.DeleteLocalRef (native_p8);
					GC.KeepAlive (p3);
					GC.KeepAlive (p6);
					GC.KeepAlive (p9);
					GC.KeepAlive (p10);
				}
			}

			[Register ("cornerRadius", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size CornerRadius ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("cornerRadius.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("describeContents", "()I", "")]
			public unsafe int DescribeContents ()
			{
				return _members.InstanceMethods.InvokeAbstractInt32Method ("describeContents.()I", this, null);
			}

			[Register ("fontColor", "()Ljava/lang/String;", "")]
			public unsafe string FontColor ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fontColor.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("fontSize", "()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public unsafe InAppMessage.Size FontSize ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fontSize.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", this, null);
				return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("id", "()Ljava/lang/String;", "")]
			public unsafe string Id ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("id.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Returns a raw Java int. Nothing here checks its range.
			/// </summary>
			[Register ("index", "()I", "")]
			public unsafe int Index ()
			{
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("index.()I", this, null);
			}

			[Register ("text", "()Ljava/lang/String;", "")]
			public unsafe string Text ()
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("text.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Writes this button into p0 through the Parcelable interface, which dispatches
			/// virtually on the Java object.
			/// </summary>
			[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
			public unsafe void WriteToParcel (Parcel p0, [GeneratedEnum] ParcelableWriteFlags p1)
			{
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [2];
					args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
					args [1] = new JniArgumentValue ((int) p1);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Java enum for a button's action, with the constants url, close, pushSettings and
			/// locationSettings, each read from a static field.
			/// </summary>
			[Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType", DoNotGenerateAcw = true)]
			public sealed class ActionType : global::Java.Lang.Enum
			{
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType", typeof (InAppMessage.Button.ActionType));

				/// <summary>
				/// Each property reads its constant again on every access, through ActionType's own
				/// table.
				/// </summary>
				[Register ("url")]
				public static InAppMessage.Button.ActionType Url {
					get { return global::Java.Lang.Object.GetObject<InAppMessage.Button.ActionType> (_members.StaticFields.GetObjectValue ("url.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("close")]
				public static InAppMessage.Button.ActionType Close {
					// Reads the Java constant named "close".
					get { return global::Java.Lang.Object.GetObject<InAppMessage.Button.ActionType> (_members.StaticFields.GetObjectValue ("close.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("pushSettings")]
				public static InAppMessage.Button.ActionType PushSettings {
					get { return global::Java.Lang.Object.GetObject<InAppMessage.Button.ActionType> (_members.StaticFields.GetObjectValue ("pushSettings.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("locationSettings")]
				public static InAppMessage.Button.ActionType LocationSettings {
					get { return global::Java.Lang.Object.GetObject<InAppMessage.Button.ActionType> (_members.StaticFields.GetObjectValue ("locationSettings.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				internal static IntPtr class_ref {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				internal ActionType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// For example, ValueOf("close") gives the Close constant, while ValueOf("Close")
				/// throws, because Java enum names are case-sensitive.
				/// </summary>
				[Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;", "")]
				public static unsafe InAppMessage.Button.ActionType ValueOf (string p0)
				{
					IntPtr native_p0 = JNIEnv.NewString (p0);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (native_p0);
						// A static call on the ActionType class. The string reference is deleted
						// in the finally block even if Java throws.
						var result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;", args);
						return global::Java.Lang.Object.GetObject<InAppMessage.Button.ActionType> (result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}

				/// <summary>
				/// Returns a new array with all four constants, each wrapped as ActionType.
				/// </summary>
				[Register ("values", "()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;", "")]
				public static unsafe InAppMessage.Button.ActionType[] Values ()
				{
					var result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType;", null);
					// GetArray takes over the array reference and converts it element by element.
					return (InAppMessage.Button.ActionType[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (InAppMessage.Button.ActionType));
				}
			}
		}

		/// <summary>
		/// Java enum with the constants twoUp and stacked. The InAppMessage constructor takes it as
		/// p19.
		/// </summary>
		[Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig", DoNotGenerateAcw = true)]
		public sealed class ButtonConfig : global::Java.Lang.Enum
		{
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig", typeof (InAppMessage.ButtonConfig));

			/// <summary>
			/// Reads the constant named "twoUp". The Java name starts with a lowercase letter while
			/// the C# property starts with an uppercase one, so ValueOf needs "twoUp".
			/// </summary>
			[Register ("twoUp")]
			public static InAppMessage.ButtonConfig TwoUp {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.ButtonConfig> (_members.StaticFields.GetObjectValue ("twoUp.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("stacked")]
			public static InAppMessage.ButtonConfig Stacked {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.ButtonConfig> (_members.StaticFields.GetObjectValue ("stacked.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal ButtonConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Accepts only "twoUp" or "stacked". Any other string, or null, makes Java throw.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;", "")]
			public static unsafe InAppMessage.ButtonConfig ValueOf (string p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_p0);
					var result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;", args);
					return global::Java.Lang.Object.GetObject<InAppMessage.ButtonConfig> (result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Returns both constants in a new array.
			/// </summary>
			[Register ("values", "()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;", "")]
			public static unsafe InAppMessage.ButtonConfig[] Values ()
			{
				var result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig;", null);
				return (InAppMessage.ButtonConfig[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (InAppMessage.ButtonConfig));
			}
		}

		/// <summary>
		/// Java enum with the constants ImageTitleBody and TitleImageBody. The InAppMessage
		/// constructor takes it as p14.
		/// </summary>
		[Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder", DoNotGenerateAcw = true)]
		public sealed class LayoutOrder : global::Java.Lang.Enum
		{
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder", typeof (InAppMessage.LayoutOrder));

			/// <summary>
			/// Unlike most enums here, these Java constant names start with a capital letter, so
			/// ValueOf needs "ImageTitleBody" and not "imageTitleBody".
			/// </summary>
			[Register ("ImageTitleBody")]
			public static InAppMessage.LayoutOrder ImageTitleBody {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.LayoutOrder> (_members.StaticFields.GetObjectValue ("ImageTitleBody.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("TitleImageBody")]
			public static InAppMessage.LayoutOrder TitleImageBody {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.LayoutOrder> (_members.StaticFields.GetObjectValue ("TitleImageBody.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal LayoutOrder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Same Enum.valueOf rules as the other enums: the name must match exactly, or Java
			/// throws.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;", "")]
			public static unsafe InAppMessage.LayoutOrder ValueOf (string p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_p0);
					var result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;", args);
					return global::Java.Lang.Object.GetObject<InAppMessage.LayoutOrder> (result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("values", "()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;", "")]
			public static unsafe InAppMessage.LayoutOrder[] Values ()
			{
				var result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder;", null);
				return (InAppMessage.LayoutOrder[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (InAppMessage.LayoutOrder));
			}
		}

		/// <summary>
		/// Java enum with five constants. Its name hides System.Type inside InAppMessage, which is
		/// why the ThresholdType properties write global::System.Type.
		/// </summary>
		[Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Type", DoNotGenerateAcw = true)]
		public sealed class Type : global::Java.Lang.Enum
		{
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Type", typeof (InAppMessage.Type));

			/// <summary>
			/// Reads the constant named "fullImageFill". Each access performs a fresh static field
			/// read.
			/// </summary>
			[Register ("fullImageFill")]
			public static InAppMessage.Type FullImageFill {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.Type> (_members.StaticFields.GetObjectValue ("fullImageFill.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("bannerTop")]
			public static InAppMessage.Type BannerTop {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.Type> (_members.StaticFields.GetObjectValue ("bannerTop.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("bannerBottom")]
			public static InAppMessage.Type BannerBottom {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.Type> (_members.StaticFields.GetObjectValue ("bannerBottom.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("modal")]
			public static InAppMessage.Type Modal {
				// Reads the constant named "modal".
				get { return global::Java.Lang.Object.GetObject<InAppMessage.Type> (_members.StaticFields.GetObjectValue ("modal.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("full")]
			public static InAppMessage.Type Full {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.Type> (_members.StaticFields.GetObjectValue ("full.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Type constant that Java returned. Constants are never created from C#.
			/// </summary>
			internal Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The name must be one of fullImageFill, bannerTop, bannerBottom, modal or full,
			/// spelled exactly. Any other value makes Java throw.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;", "")]
			public static unsafe InAppMessage.Type ValueOf (string p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_p0);
					var result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;", args);
					return global::Java.Lang.Object.GetObject<InAppMessage.Type> (result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Returns a new array with every Type constant in Java declaration order.
			/// </summary>
			[Register ("values", "()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;", "")]
			public static unsafe InAppMessage.Type[] Values ()
			{
				var result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Type;", null);
				return (InAppMessage.Type[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (InAppMessage.Type));
			}
		}

		/// <summary>
		/// Java enum with the constants center, beginning and end. TextField and CloseButton use
		/// it.
		/// </summary>
		[Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment", DoNotGenerateAcw = true)]
		public sealed class Alignment : global::Java.Lang.Enum
		{
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment", typeof (InAppMessage.Alignment));

			/// <summary>
			/// Reads the constant named "center".
			/// </summary>
			[Register ("center")]
			public static InAppMessage.Alignment Center {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.Alignment> (_members.StaticFields.GetObjectValue ("center.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("beginning")]
			public static InAppMessage.Alignment Beginning {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.Alignment> (_members.StaticFields.GetObjectValue ("beginning.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("end")]
			public static InAppMessage.Alignment End {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.Alignment> (_members.StaticFields.GetObjectValue ("end.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Alignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Accepts "center", "beginning" or "end" exactly. Anything else makes Java throw.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", "")]
			public static unsafe InAppMessage.Alignment ValueOf (string p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_p0);
					var result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", args);
					return global::Java.Lang.Object.GetObject<InAppMessage.Alignment> (result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("values", "()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", "")]
			public static unsafe InAppMessage.Alignment[] Values ()
			{
				var result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment;", null);
				return (InAppMessage.Alignment[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (InAppMessage.Alignment));
			}
		}

		/// <summary>
		/// Java enum with the constants m, l and s. InAppMessage, Media, TextField and Button all
		/// take it in several slots, and it is a different type from Media.ImageSize.
		/// </summary>
		[Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Size", DoNotGenerateAcw = true)]
		public sealed class Size : global::Java.Lang.Enum
		{
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage$Size", typeof (InAppMessage.Size));

			/// <summary>
			/// M reads the Java static field "m" again on each access.
			/// </summary>
			[Register ("m")]
			public static InAppMessage.Size M {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.Size> (_members.StaticFields.GetObjectValue ("m.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("l")]
			public static InAppMessage.Size L {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.Size> (_members.StaticFields.GetObjectValue ("l.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("s")]
			public static InAppMessage.Size S {
				get { return global::Java.Lang.Object.GetObject<InAppMessage.Size> (_members.StaticFields.GetObjectValue ("s.Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a constant that Java returned. No Size constant is created from C#.
			/// </summary>
			internal Size (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The name must be exactly "m", "l" or "s", in lowercase. Any other string makes Java
			/// throw.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public static unsafe InAppMessage.Size ValueOf (string p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_p0);
					var result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", args);
					return global::Java.Lang.Object.GetObject<InAppMessage.Size> (result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Returns all three constants in a new array, each wrapped as InAppMessage.Size.
			/// </summary>
			[Register ("values", "()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", "")]
			public static unsafe InAppMessage.Size[] Values ()
			{
				var result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/salesforce/marketingcloud/messages/iam/InAppMessage$Size;", null);
				return (InAppMessage.Size[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (InAppMessage.Size));
			}
		}

	}
}
