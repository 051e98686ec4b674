/*
 * Exposes the Java Registration class to .NET: each member forwards to a Java constructor or
 * method through JNI and converts values across the boundary. The static _members table is the
 * only shared state, and every call finds its Java target through it by a "name.signature" key.
 * Constructors turn strings and collections into JNI local references, pass them in an argument
 * array, attach the new Java object to this wrapper, then free those references. Getters invoke a
 * no-argument Java method nonvirtually and convert the result; Copy passes nineteen arguments and
 * wraps the returned object.
 */
namespace Com.Salesforce.Marketingcloud.Registration {
	
	/// <summary>
	/// Maps this type to the Java class name. DoNotGenerateAcw=true means no Java callable wrapper
	/// is produced, so this C# type only wraps the existing Java class and does not define a Java
	/// subclass of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/Registration", DoNotGenerateAcw=true)]
	public sealed class Registration : global::Java.Lang.Object {
		/// <summary>
		/// Binds the JNI class name to this managed type and resolves Java methods from the
		/// "name.signature" strings used throughout this class. It is static, so every Registration
		/// instance shares one lookup table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/registration/Registration", typeof (Registration));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members. The new modifier hides the base
		/// member of the same name, so references to class_ref inside this type mean Registration's
		/// class rather than java.lang.Object's.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, so base-class helpers resolve
		/// members against Registration and not java.lang.Object. The two attributes only hide the
		/// property from debuggers and editors.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the same class handle and managed type held by
		/// _members. Java.Lang.Object compares them with the runtime type of the instance to tell
		/// whether it is handling this exact binding type or a subclass of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				// ManagedPeerType is the typeof(Registration) given to _members, so this always
				// returns Registration for this table.
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating a Java object. transfer
		/// states how the wrapper treats that reference; for example, TransferLocalRef hands the
		/// local reference over to the wrapper. The runtime reaches this constructor when it needs
		/// a managed wrapper for a returned reference, such as the result of Copy.
		/// </summary>
		internal Registration (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/constructor[@name='Registration' and count(parameter)=19 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='boolean'] and parameter[8][@type='boolean'] and parameter[9][@type='boolean'] and parameter[10][@type='java.lang.String'] and parameter[11][@type='boolean'] and parameter[12][@type='int'] and parameter[13][@type='java.lang.String'] and parameter[14][@type='java.lang.String'] and parameter[15][@type='java.lang.String'] and parameter[16][@type='java.lang.String'] and parameter[17][@type='java.lang.String'] and parameter[18][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[19][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;ZILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Ljava/util/Map;)V", "")]
		public unsafe Registration (int p0, string? p1, string? p2, string? p3, string? p4, string? p5, bool p6, bool p7, bool p8, string? p9, bool p10, int p11, string? p12, string? p13, string? p14, string? p15, string? p16, global::System.Collections.Generic.ICollection<string?>? p17, global::System.Collections.Generic.IDictionary<string?, string?>? p18) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call is given IntPtr.Zero, so the handle is normally still unset here. A
			// non-zero handle means a Java peer is already attached to this wrapper, and
			// construction stops so that no second Java object is made.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Only reference-typed parameters need conversion: p1 to p5, p9 and p12 to p16 each
			// become a JNI local reference to a java.lang.String. The ints and booleans go into
			// the argument array as they are.
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			global::System.IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			global::System.IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			global::System.IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewString (p4);
			global::System.IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewString (p5);
			global::System.IntPtr native_p9 = global::Android.Runtime.JNIEnv.NewString (p9);
			global::System.IntPtr native_p12 = global::Android.Runtime.JNIEnv.NewString (p12);
			global::System.IntPtr native_p13 = global::Android.Runtime.JNIEnv.NewString (p13);
			global::System.IntPtr native_p14 = global::Android.Runtime.JNIEnv.NewString (p14);
			global::System.IntPtr native_p15 = global::Android.Runtime.JNIEnv.NewString (p15);
			global::System.IntPtr native_p16 = global::Android.Runtime.JNIEnv.NewString (p16);
			// p17 and p18 become local references to a java.util.Set and a java.util.Map for the
			// managed collections. The generic helpers match the Set<String> and
			// Map<String,String> types in the XPath above.
			global::System.IntPtr native_p17 = global::Android.Runtime.JavaSet<string?>.ToLocalJniHandle (p17);
			global::System.IntPtr native_p18 = global::Android.Runtime.JavaDictionary<string?, string?>.ToLocalJniHandle (p18);
			// The try/finally makes sure every local reference created above is deleted, even when
			// the Java constructor throws.
			try {
				// One slot per Java parameter, in JNI signature order: I, five Strings, ZZZ,
				// String, Z, I, five Strings, Set, Map. Slot n carries pn or its native handle, so
				// slot 9 holds native_p9 and slot 11 holds the int p11. Adding or reordering a
				// parameter means changing this array, the signature strings and the finally block
				// together.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [19];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_p4);
				__args [5] = new global::Java.Interop.JniArgumentValue (native_p5);
				// Slots 6 to 8 are the three Z entries. A C# bool is stored directly as a JNI
				// boolean.
				__args [6] = new global::Java.Interop.JniArgumentValue (p6);
				__args [7] = new global::Java.Interop.JniArgumentValue (p7);
				__args [8] = new global::Java.Interop.JniArgumentValue (p8);
				__args [9] = new global::Java.Interop.JniArgumentValue (native_p9);
				__args [10] = new global::Java.Interop.JniArgumentValue (p10);
				__args [11] = new global::Java.Interop.JniArgumentValue (p11);
				__args [12] = new global::Java.Interop.JniArgumentValue (native_p12);
				__args [13] = new global::Java.Interop.JniArgumentValue (native_p13);
				__args [14] = new global::Java.Interop.JniArgumentValue (native_p14);
				__args [15] = new global::Java.Interop.JniArgumentValue (native_p15);
				__args [16] = new global::Java.Interop.JniArgumentValue (native_p16);
				__args [17] = new global::Java.Interop.JniArgumentValue (native_p17);
				__args [18] = new global::Java.Interop.JniArgumentValue (native_p18);
				// Picks the Java constructor whose signature matches this string and uses
				// GetType() to decide which Java class to instantiate. It returns a local
				// reference to the new object. The signature must match the Register attribute
				// exactly, or the Java constructor lookup fails at run time.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;ZILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Ljava/util/Map;)V", GetType (), __args);
				// Binds this wrapper to the new Java object. TransferLocalRef lets the wrapper
				// take over the local reference, so the reference must not be deleted here. This
				// comes before FinishCreateInstance so that any callback into the object during
				// the rest of construction finds its managed wrapper.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments. When GetType() is
				// Registration itself, the Java constructor has already run in
				// StartCreateInstance. Otherwise the object was only allocated, and the
				// constructor runs here on the wrapper that is already attached.
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;ZILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Ljava/util/Map;)V", this, __args);
			} finally {
				// The string and collection handles are local references owned by this call.
				// Deleting them once the constructor has returned keeps the JNI local reference
				// table from filling up when many objects are built in one native frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p9);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p12);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p13);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p14);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p15);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p16);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p17);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p18);
				// Keeps the managed collections reachable until the JNI call has finished, so a
				// wrapper whose handle was passed cannot be collected while Java is still using
				// it.
				global::System.GC.KeepAlive (p17);
				global::System.GC.KeepAlive (p18);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/constructor[@name='Registration' and count(parameter)=21 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='boolean'] and parameter[8][@type='boolean'] and parameter[9][@type='boolean'] and parameter[10][@type='java.lang.String'] and parameter[11][@type='boolean'] and parameter[12][@type='int'] and parameter[13][@type='java.lang.String'] and parameter[14][@type='java.lang.String'] and parameter[15][@type='java.lang.String'] and parameter[16][@type='java.lang.String'] and parameter[17][@type='java.lang.String'] and parameter[18][@type='java.util.Set'] and parameter[19][@type='java.util.Map'] and parameter[20][@type='int'] and parameter[21][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;ZILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Ljava/util/Map;ILkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe Registration (int p0, string? p1, string? p2, string? p3, string? p4, string? p5, bool p6, bool p7, bool p8, string? p9, bool p10, int p11, string? p12, string? p13, string? p14, string? p15, string? p16, global::System.Collections.ICollection? p17, global::System.Collections.IDictionary? p18, int p19, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? p20) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Uses the same early return as the nineteen-argument constructor: if a handle is
			// already attached, nothing new is created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			global::System.IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			global::System.IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			global::System.IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewString (p4);
			global::System.IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewString (p5);
			global::System.IntPtr native_p9 = global::Android.Runtime.JNIEnv.NewString (p9);
			global::System.IntPtr native_p12 = global::Android.Runtime.JNIEnv.NewString (p12);
			global::System.IntPtr native_p13 = global::Android.Runtime.JNIEnv.NewString (p13);
			global::System.IntPtr native_p14 = global::Android.Runtime.JNIEnv.NewString (p14);
			global::System.IntPtr native_p15 = global::Android.Runtime.JNIEnv.NewString (p15);
			global::System.IntPtr native_p16 = global::Android.Runtime.JNIEnv.NewString (p16);
			// This overload's signature uses raw Set and Map, so it takes the non-generic
			// ICollection and IDictionary and converts them with the non-generic JavaSet and
			// JavaDictionary helpers. The element types are not checked on the managed side.
			global::System.IntPtr native_p17 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p17);
			global::System.IntPtr native_p18 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p18);
			try {
				// Twenty-one slots: slots 0 to 18 are laid out exactly as in the other
				// constructor, then slot 19 holds p19 as an int and slot 20 holds the
				// DefaultConstructorMarker reference.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [21];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_p4);
				__args [5] = new global::Java.Interop.JniArgumentValue (native_p5);
				__args [6] = new global::Java.Interop.JniArgumentValue (p6);
				__args [7] = new global::Java.Interop.JniArgumentValue (p7);
				__args [8] = new global::Java.Interop.JniArgumentValue (p8);
				__args [9] = new global::Java.Interop.JniArgumentValue (native_p9);
				__args [10] = new global::Java.Interop.JniArgumentValue (p10);
				__args [11] = new global::Java.Interop.JniArgumentValue (p11);
				__args [12] = new global::Java.Interop.JniArgumentValue (native_p12);
				__args [13] = new global::Java.Interop.JniArgumentValue (native_p13);
				__args [14] = new global::Java.Interop.JniArgumentValue (native_p14);
				__args [15] = new global::Java.Interop.JniArgumentValue (native_p15);
				__args [16] = new global::Java.Interop.JniArgumentValue (native_p16);
				__args [17] = new global::Java.Interop.JniArgumentValue (native_p17);
				__args [18] = new global::Java.Interop.JniArgumentValue (native_p18);
				// p19 is passed as a plain JNI int. Its meaning is decided by the Java
				// constructor, not here.
				__args [19] = new global::Java.Interop.JniArgumentValue (p19);
				// A null marker becomes IntPtr.Zero, which JNI reads as Java null; otherwise the
				// wrapper's own handle is passed without making a new reference.
				__args [20] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) p20) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p20).Handle);
				// The longer signature string, ending in
				// ILkotlin/jvm/internal/DefaultConstructorMarker;, selects this overload's Java
				// constructor rather than the nineteen-parameter one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;ZILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Ljava/util/Map;ILkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;ZILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Ljava/util/Map;ILkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p9);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p12);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p13);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p14);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p15);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p16);
				// Only the references created by NewString and ToLocalJniHandle above are deleted.
				// p20's handle belongs to its wrapper and is left alone.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p17);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p18);
				global::System.GC.KeepAlive (p17);
				global::System.GC.KeepAlive (p18);
				// p20 gets GC.KeepAlive instead of DeleteLocalRef, because its handle was borrowed
				// from the managed wrapper and must stay valid until the call returns.
				global::System.GC.KeepAlive (p20);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/constructor[@name='Registration' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		public unsafe Registration (global::Org.Json.JSONObject p0) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Passes a JSONObject wrapper straight to the Java constructor after the same early
			// return for an existing handle. No strings or collections are converted, so there are
			// no local references to free.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// p0 is declared non-nullable, but a null is still passed as IntPtr.Zero, which is
				// Java null, and is not rejected on the managed side.
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) p0) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/json/JSONObject;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				// Only KeepAlive is needed here: p0's handle belongs to its wrapper, and this call
				// neither created nor owns a reference to it.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_appId' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_appId", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_appId ()
		{
			// The id is the Java method name followed by its JNI signature. _members resolves the
			// method from it, so the id must match the Java class exactly, including the leading
			// "-" in the name.
			const string __id = "-deprecated_appId.()Ljava/lang/String;";
			try {
				// Nonvirtual invocation calls Registration's own Java implementation directly.
				// null is passed as the argument array because the method takes no parameters.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString converts the returned java.lang.String into a .NET string. With
				// TransferLocalRef it also takes over the local reference, so nothing is left for
				// the finally block to free.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_appVersion' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_appVersion", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_appVersion ()
		{
			// Follows the same call path as _deprecated_appId; only the method id differs.
			// ObsoleteAttribute affects callers only, and the Java method is still invoked
			// normally.
			const string __id = "-deprecated_appVersion.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_attributes' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_attributes", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string?, string?>? _deprecated_attributes ()
		{
			// The ()Ljava/util/Map; return type means the result is an object reference, so the
			// object-returning invoke is used and then wrapped.
			const string __id = "-deprecated_attributes.()Ljava/util/Map;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// JavaDictionary<string?, string?>.FromJniHandle wraps the returned java.util.Map
				// and takes over its local reference. The wrapper presents its keys and values as
				// string?.
				return global::Android.Runtime.JavaDictionary<string?, string?>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_contactKey' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_contactKey", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_contactKey ()
		{
			// Returns the Java String result converted to a .NET string, in the same way as the
			// other string getters.
			const string __id = "-deprecated_contactKey.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_deviceId' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_deviceId", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_deviceId ()
		{
			// Nothing is stored on the managed side, so every call goes to Java and reflects what
			// the Java object returns at that moment.
			const string __id = "-deprecated_deviceId.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_hwid' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_hwid", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_hwid ()
		{
			// Uses the same String-returning pattern; the id string must stay in step with the
			// Register attribute above it.
			const string __id = "-deprecated_hwid.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_locale' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_locale", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_locale ()
		{
			// Only the Java method id differs from the neighbouring string getters.
			const string __id = "-deprecated_locale.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_locationEnabled' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_locationEnabled", "()Z", "")]
		public unsafe bool _deprecated_locationEnabled ()
		{
			// ()Z is a JNI boolean return, so InvokeNonvirtualBooleanMethod is used, and its C#
			// bool needs no conversion or reference cleanup.
			const string __id = "-deprecated_locationEnabled.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_platform' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_platform", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_platform ()
		{
			// Follows the String pattern: invoke through _members, then convert and release the
			// reference in one GetString call.
			const string __id = "-deprecated_platform.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_platformVersion' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_platformVersion", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_platformVersion ()
		{
			// Uses the same String-returning call as _deprecated_platform, with a different method
			// id.
			const string __id = "-deprecated_platformVersion.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_proximityEnabled' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_proximityEnabled", "()Z", "")]
		public unsafe bool _deprecated_proximityEnabled ()
		{
			// Returns a boolean read directly from the JNI call, as _deprecated_locationEnabled
			// does.
			const string __id = "-deprecated_proximityEnabled.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_pushEnabled' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_pushEnabled", "()Z", "")]
		public unsafe bool _deprecated_pushEnabled ()
		{
			// Another ()Z call: no object reference is created, so the empty finally block has
			// nothing to release.
			const string __id = "-deprecated_pushEnabled.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_sdkVersion' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_sdkVersion", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_sdkVersion ()
		{
			// Uses the String pattern with the sdkVersion id of the deprecated group.
			const string __id = "-deprecated_sdkVersion.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_signedString' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_signedString", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_signedString ()
		{
			// Returns the Java String as a .NET string. GetString owns the local reference once
			// TransferLocalRef is passed.
			const string __id = "-deprecated_signedString.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_systemToken' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_systemToken", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_systemToken ()
		{
			// Follows the same path as the other deprecated String getters.
			const string __id = "-deprecated_systemToken.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_tags' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_tags", "()Ljava/util/Set;", "")]
		public unsafe global::System.Collections.Generic.ICollection<string?>? _deprecated_tags ()
		{
			// ()Ljava/util/Set; marks an object return, so the result must be wrapped and not read
			// as a primitive.
			const string __id = "-deprecated_tags.()Ljava/util/Set;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// JavaSet<string?>.FromJniHandle wraps the returned java.util.Set as an
				// ICollection<string?> and takes over the local reference.
				return global::Android.Runtime.JavaSet<string?>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-deprecated_timeZone' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_timeZone", "()I", "")]
		public unsafe int _deprecated_timeZone ()
		{
			const string __id = "-deprecated_timeZone.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='-id' and count(parameter)=0]"
		[global::Android.Runtime.Register ("-id", "()I", "")]
		public unsafe int _id ()
		{
			// Of the members whose Java names begin with "-", this is the only one not marked with
			// ObsoleteAttribute. It returns the Java int as it is.
			const string __id = "-id.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='appId' and count(parameter)=0]"
		[global::Android.Runtime.Register ("appId", "()Ljava/lang/String;", "")]
		public unsafe string? AppId ()
		{
			// Non-deprecated getter that shares the String call path used by the deprecated group.
			const string __id = "appId.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='appVersion' and count(parameter)=0]"
		[global::Android.Runtime.Register ("appVersion", "()Ljava/lang/String;", "")]
		public unsafe string? AppVersion ()
		{
			// Converts the Java String result with GetString, which also disposes of the local
			// reference.
			const string __id = "appVersion.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='attributes' and count(parameter)=0]"
		[global::Android.Runtime.Register ("attributes", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string?, string?>? Attributes ()
		{
			// Wraps the returned Map the same way _deprecated_attributes does, giving an
			// IDictionary<string?, string?>.
			const string __id = "attributes.()Ljava/util/Map;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string?, string?>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component10' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component10", "()Ljava/lang/String;", "")]
		public unsafe string? Component10 ()
		{
			// Each ComponentN forwards to the Java method componentN. Its return type follows the
			// JNI signature and matches the type of constructor parameter N: parameter 10 is a
			// String, so component10 returns a String.
			const string __id = "component10.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component11' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component11", "()Z", "")]
		public unsafe bool Component11 ()
		{
			// Matches constructor parameter 11, a boolean, so the Z return needs no conversion.
			const string __id = "component11.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component12' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component12", "()I", "")]
		public unsafe int Component12 ()
		{
			// Matches constructor parameter 12, the second int in the constructor signature, and
			// passes the value through unchanged.
			const string __id = "component12.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component13' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component13", "()Ljava/lang/String;", "")]
		public unsafe string? Component13 ()
		{
			// Components 13 to 17 all return Strings, matching the run of five String parameters
			// in the constructor signature.
			const string __id = "component13.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component14' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component14", "()Ljava/lang/String;", "")]
		public unsafe string? Component14 ()
		{
			// Uses the String conversion with TransferLocalRef, like the other String components.
			const string __id = "component14.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component15' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component15", "()Ljava/lang/String;", "")]
		public unsafe string? Component15 ()
		{
			// Uses the same pattern as Component14; only the method id differs.
			const string __id = "component15.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component16' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component16", "()Ljava/lang/String;", "")]
		public unsafe string? Component16 ()
		{
			// Invokes the Java method named in the id and converts its String result.
			const string __id = "component16.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component17' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component17", "()Ljava/lang/String;", "")]
		public unsafe string? Component17 ()
		{
			// Last of the five String components, before the Set and Map results.
			const string __id = "component17.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component18' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component18", "()Ljava/util/Set;", "")]
		public unsafe global::System.Collections.Generic.ICollection<string?>? Component18 ()
		{
			// Matches constructor parameter 18, the Set<String>, and wraps it with
			// JavaSet<string?>.
			const string __id = "component18.()Ljava/util/Set;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaSet<string?>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component19' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component19", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string?, string?>? Component19 ()
		{
			// Matches constructor parameter 19, the Map<String,String>, and wraps it with
			// JavaDictionary<string?, string?>.
			const string __id = "component19.()Ljava/util/Map;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string?, string?>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string? Component2 ()
		{
			// Matches constructor parameter 2, a String. Components 2 to 6 follow the five Strings
			// after the leading int.
			const string __id = "component2.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component3' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string? Component3 ()
		{
			// Uses the String conversion for parameter position 3.
			const string __id = "component3.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component4' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string? Component4 ()
		{
			// Uses the String conversion for parameter position 4.
			const string __id = "component4.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component5' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component5", "()Ljava/lang/String;", "")]
		public unsafe string? Component5 ()
		{
			// Uses the String conversion for parameter position 5.
			const string __id = "component5.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component6' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component6", "()Ljava/lang/String;", "")]
		public unsafe string? Component6 ()
		{
			// Uses the String conversion for parameter position 6, the last String before the
			// three booleans.
			const string __id = "component6.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component7' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component7", "()Z", "")]
		public unsafe bool Component7 ()
		{
			// Components 7 to 9 return the ZZZ booleans, read directly from
			// InvokeNonvirtualBooleanMethod.
			const string __id = "component7.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component8' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component8", "()Z", "")]
		public unsafe bool Component8 ()
		{
			// Returns the second of the three booleans; there is no reference to release.
			const string __id = "component8.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='component9' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component9", "()Z", "")]
		public unsafe bool Component9 ()
		{
			// Returns the third of the three booleans.
			const string __id = "component9.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='contactKey' and count(parameter)=0]"
		[global::Android.Runtime.Register ("contactKey", "()Ljava/lang/String;", "")]
		public unsafe string? ContactKey ()
		{
			// Returns the Java String converted by GetString.
			const string __id = "contactKey.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='copy' and count(parameter)=19 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='boolean'] and parameter[8][@type='boolean'] and parameter[9][@type='boolean'] and parameter[10][@type='java.lang.String'] and parameter[11][@type='boolean'] and parameter[12][@type='int'] and parameter[13][@type='java.lang.String'] and parameter[14][@type='java.lang.String'] and parameter[15][@type='java.lang.String'] and parameter[16][@type='java.lang.String'] and parameter[17][@type='java.lang.String'] and parameter[18][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[19][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("copy", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;ZILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Ljava/util/Map;)Lcom/salesforce/marketingcloud/registration/Registration;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Registration.Registration Copy (int p0, string? p1, string? p2, string? p3, string? p4, string? p5, bool p6, bool p7, bool p8, string? p9, bool p10, int p11, string? p12, string? p13, string? p14, string? p15, string? p16, global::System.Collections.Generic.ICollection<string?>? p17, global::System.Collections.Generic.IDictionary<string?, string?>? p18)
		{
			// Takes the same nineteen values as the constructor, in the same order and with the
			// same JNI types, but calls the Java copy method on this instance and returns the
			// object it produces. There is no handle check, because no construction happens here.
			const string __id = "copy.(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;ZILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Ljava/util/Map;)Lcom/salesforce/marketingcloud/registration/Registration;";
			// The argument conversion is the same as in the nineteen-argument constructor: Strings
			// and collections become local references that the finally block deletes.
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			global::System.IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			global::System.IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			global::System.IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewString (p4);
			global::System.IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewString (p5);
			global::System.IntPtr native_p9 = global::Android.Runtime.JNIEnv.NewString (p9);
			global::System.IntPtr native_p12 = global::Android.Runtime.JNIEnv.NewString (p12);
			global::System.IntPtr native_p13 = global::Android.Runtime.JNIEnv.NewString (p13);
			global::System.IntPtr native_p14 = global::Android.Runtime.JNIEnv.NewString (p14);
			global::System.IntPtr native_p15 = global::Android.Runtime.JNIEnv.NewString (p15);
			global::System.IntPtr native_p16 = global::Android.Runtime.JNIEnv.NewString (p16);
			global::System.IntPtr native_p17 = global::Android.Runtime.JavaSet<string?>.ToLocalJniHandle (p17);
			global::System.IntPtr native_p18 = global::Android.Runtime.JavaDictionary<string?, string?>.ToLocalJniHandle (p18);
			try {
				// The slot layout is identical to the constructor's, so slot n carries pn or its
				// native handle.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [19];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_p4);
				__args [5] = new global::Java.Interop.JniArgumentValue (native_p5);
				__args [6] = new global::Java.Interop.JniArgumentValue (p6);
				__args [7] = new global::Java.Interop.JniArgumentValue (p7);
				__args [8] = new global::Java.Interop.JniArgumentValue (p8);
				__args [9] = new global::Java.Interop.JniArgumentValue (native_p9);
				__args [10] = new global::Java.Interop.JniArgumentValue (p10);
				__args [11] = new global::Java.Interop.JniArgumentValue (p11);
				__args [12] = new global::Java.Interop.JniArgumentValue (native_p12);
				__args [13] = new global::Java.Interop.JniArgumentValue (native_p13);
				__args [14] = new global::Java.Interop.JniArgumentValue (native_p14);
				__args [15] = new global::Java.Interop.JniArgumentValue (native_p15);
				__args [16] = new global::Java.Interop.JniArgumentValue (native_p16);
				__args [17] = new global::Java.Interop.JniArgumentValue (native_p17);
				__args [18] = new global::Java.Interop.JniArgumentValue (native_p18);
				// Unlike the constructors, this runs an ordinary instance method, so the argument
				// array goes to InvokeNonvirtualObjectMethod and the result is a local reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetObject wraps the returned reference as a Registration and takes ownership of
				// it. It reuses the runtime's existing wrapper for that Java object if there is
				// one, and otherwise builds one through the internal (IntPtr, JniHandleOwnership)
				// constructor.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.Registration> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The argument references are released only after the result has been wrapped,
				// because the return statement is evaluated before finally runs.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p9);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p12);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p13);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p14);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p15);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p16);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p17);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p18);
				// Keeps the managed collections alive until Java has finished with the handles
				// taken from them.
				global::System.GC.KeepAlive (p17);
				global::System.GC.KeepAlive (p18);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='deviceId' and count(parameter)=0]"
		[global::Android.Runtime.Register ("deviceId", "()Ljava/lang/String;", "")]
		public unsafe string? DeviceId ()
		{
			// Returns the Java String converted to a .NET string.
			const string __id = "deviceId.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='dst' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dst", "()Z", "")]
		public unsafe bool Dst ()
		{
			// Returns a Java boolean directly; no reference is created, so nothing needs freeing.
			const string __id = "dst.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='hwid' and count(parameter)=0]"
		[global::Android.Runtime.Register ("hwid", "()Ljava/lang/String;", "")]
		public unsafe string? Hwid ()
		{
			// Follows the String getter pattern with the hwid id.
			const string __id = "hwid.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='locale' and count(parameter)=0]"
		[global::Android.Runtime.Register ("locale", "()Ljava/lang/String;", "")]
		public unsafe string? Locale ()
		{
			// Follows the String getter pattern with the locale id.
			const string __id = "locale.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='locationEnabled' and count(parameter)=0]"
		[global::Android.Runtime.Register ("locationEnabled", "()Z", "")]
		public unsafe bool LocationEnabled ()
		{
			// Returns a boolean through InvokeNonvirtualBooleanMethod.
			const string __id = "locationEnabled.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='platform' and count(parameter)=0]"
		[global::Android.Runtime.Register ("platform", "()Ljava/lang/String;", "")]
		public unsafe string? Platform ()
		{
			// Follows the String getter pattern; nothing is cached, so each call goes to Java.
			const string __id = "platform.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='platformVersion' and count(parameter)=0]"
		[global::Android.Runtime.Register ("platformVersion", "()Ljava/lang/String;", "")]
		public unsafe string? PlatformVersion ()
		{
			// Follows the String getter pattern with the platformVersion id.
			const string __id = "platformVersion.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='proximityEnabled' and count(parameter)=0]"
		[global::Android.Runtime.Register ("proximityEnabled", "()Z", "")]
		public unsafe bool ProximityEnabled ()
		{
			// Returns a boolean read straight from the JNI call.
			const string __id = "proximityEnabled.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='pushEnabled' and count(parameter)=0]"
		[global::Android.Runtime.Register ("pushEnabled", "()Z", "")]
		public unsafe bool PushEnabled ()
		{
			// Returns a boolean read straight from the JNI call.
			const string __id = "pushEnabled.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='sdkVersion' and count(parameter)=0]"
		[global::Android.Runtime.Register ("sdkVersion", "()Ljava/lang/String;", "")]
		public unsafe string? SdkVersion ()
		{
			// Follows the String getter pattern with the sdkVersion id.
			const string __id = "sdkVersion.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='signedString' and count(parameter)=0]"
		[global::Android.Runtime.Register ("signedString", "()Ljava/lang/String;", "")]
		public unsafe string? SignedString ()
		{
			// Follows the String getter pattern with the signedString id.
			const string __id = "signedString.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='systemToken' and count(parameter)=0]"
		[global::Android.Runtime.Register ("systemToken", "()Ljava/lang/String;", "")]
		public unsafe string? SystemToken ()
		{
			// Follows the String getter pattern with the systemToken id.
			const string __id = "systemToken.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='tags' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tags", "()Ljava/util/Set;", "")]
		public unsafe global::System.Collections.Generic.ICollection<string?>? Tags ()
		{
			// Wraps the returned java.util.Set with JavaSet<string?>, which takes over the local
			// reference.
			const string __id = "tags.()Ljava/util/Set;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaSet<string?>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']/method[@name='timeZone' and count(parameter)=0]"
		[global::Android.Runtime.Register ("timeZone", "()I", "")]
		public unsafe int TimeZone ()
		{
			// Returns the Java int unchanged; any meaning of its value is defined on the Java
			// side.
			const string __id = "timeZone.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}
}
