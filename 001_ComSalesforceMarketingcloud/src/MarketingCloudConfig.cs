/*
 * Wraps a Java configuration class and its nested Builder and Companion classes so that .NET code
 * can create, read and copy configuration objects held in the Java runtime. Every member follows
 * the same path: managed arguments are turned into JNI values, the matching Java method is looked
 * up by its name and signature through the shared per-class JniPeerMembers cache, and the Java
 * result is turned back into a .NET string, bool or wrapper object. Java strings created for a
 * call are local references that each method frees in its finally block. Managed objects whose raw
 * handles are passed are kept alive until the call returns. A configuration is usually made by
 * getting a Builder, chaining setters and calling Build with an Android Context.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud {
	/// <summary>
	/// Binds this managed type to the Java class named in the attribute; DoNotGenerateAcw means no
	/// Java-side wrapper class is emitted, so the type can only wrap objects of that existing Java
	/// class.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/salesforce/marketingcloud/MarketingCloudConfig", DoNotGenerateAcw=true)]
	public sealed class MarketingCloudConfig : global::Java.Lang.Object {


		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared member cache; it hides the base
		/// class_ref so lookups resolve against this class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The binding runtime asks for this cache when it resolves fields and methods on an
		/// instance, so it must return this class's own _members and not the base one.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members; }
		}

		/// <summary>
		/// Marks this class as the binding boundary for method lookups; with the same handle as
		/// class_ref, calls are resolved on this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; the runtime compares it with the instance's
		/// actual type to decide how to dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor used when a Java object already exists and needs a managed
		/// wrapper, for example when GetObject wraps a returned reference; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		internal MarketingCloudConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One cache per bound class, keyed by JNI class name; every method below passes a
		/// "name.signature" string to it, and the cache resolves and stores the JNI method ID on
		/// first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/MarketingCloudConfig", typeof (MarketingCloudConfig));


		/// <summary>
		/// Public constructor with 18 arguments in the Java signature's order: five strings (p0 to
		/// p4), eight booleans (p5 to p12), a notification options object (p13), a URL handler
		/// (p14) and three more strings (p15 to p17).
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZZZZZZLcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;Lcom/salesforce/marketingcloud/UrlHandler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe MarketingCloudConfig (string? p0, string? p1, string? p2, string? p3, string? p4, bool p5, bool p6, bool p7, bool p8, bool p9, bool p10, bool p11, bool p12, global::Com.Salesforce.Marketingcloud.Notifications.NotificationCustomizationOptions? p13, global::Com.Salesforce.Marketingcloud.IUrlHandler? p14, string? p15, string? p16, string? p17)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with no handle, so a non-zero handle here means a Java object
			// is already bound to this wrapper and creating a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// Each .NET string becomes a new JNI local reference; these must be freed in the
			// finally block below because the JNI local reference table is limited in size.
			var __p0 = JNIEnv.NewString (p0);
			var __p1 = JNIEnv.NewString (p1);
			var __p2 = JNIEnv.NewString (p2);
			var __p3 = JNIEnv.NewString (p3);
			var __p4 = JNIEnv.NewString (p4);
			// The last three strings go to argument slots 15, 16 and 17, after the two object
			// arguments, so they are converted here but placed later in the array.
			var __p15 = JNIEnv.NewString (p15);
			var __p16 = JNIEnv.NewString (p16);
			var __p17 = JNIEnv.NewString (p17);
		try {
			// Argument block on the stack sized to the 18 parameters in the signature; an index
			// that drifts from the signature order would pass a value of the wrong JNI type.
			JniArgumentValue* __args = stackalloc JniArgumentValue [18];
			__args [0] = new JniArgumentValue (__p0);
			__args [1] = new JniArgumentValue (__p1);
			__args [2] = new JniArgumentValue (__p2);
			__args [3] = new JniArgumentValue (__p3);
			__args [4] = new JniArgumentValue (__p4);
			// The booleans fill slots 5 through 12, matching the eight Z entries in the signature
			// "...;ZZZZZZZZL...".
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			__args [7] = new JniArgumentValue (p7);
			__args [8] = new JniArgumentValue (p8);
			__args [9] = new JniArgumentValue (p9);
			__args [10] = new JniArgumentValue (p10);
			__args [11] = new JniArgumentValue (p11);
			__args [12] = new JniArgumentValue (p12);
			// A null options object is passed as a zero handle, which Java sees as null; otherwise
			// the wrapper's existing Java handle is passed without creating a new reference.
			__args [13] = new JniArgumentValue ((p13 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p13).Handle);
			// p14 is typed as an interface, so it is cast to Java.Lang.Object to reach its handle;
			// an implementation that does not derive from Java.Lang.Object would make this cast
			// throw InvalidCastException.
			__args [14] = new JniArgumentValue ((p14 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p14).Handle);
			__args [15] = new JniArgumentValue (__p15);
			__args [16] = new JniArgumentValue (__p16);
			__args [17] = new JniArgumentValue (__p17);
			// First phase of construction: the Java object is allocated for this signature and
			// this runtime type, but its constructor body has not run yet.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZZZZZZLcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;Lcom/salesforce/marketingcloud/UrlHandler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
			// Binds the new Java object to this wrapper and takes ownership of the local reference
			// before the Java constructor runs, so any callback during construction can find this
			// managed peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Second phase: runs the Java constructor with the same 18 arguments on the object
			// bound above.
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZZZZZZLcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;Lcom/salesforce/marketingcloud/UrlHandler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
		} finally {
			// Frees the eight string local references whether construction succeeded or threw; the
			// two object arguments were existing handles and are not freed here.
			JNIEnv.DeleteLocalRef (__p0);
			JNIEnv.DeleteLocalRef (__p1);
			JNIEnv.DeleteLocalRef (__p2);
			JNIEnv.DeleteLocalRef (__p3);
			JNIEnv.DeleteLocalRef (__p4);
			JNIEnv.DeleteLocalRef (__p15);
			JNIEnv.DeleteLocalRef (__p16);
			JNIEnv.DeleteLocalRef (__p17);
			// Keeps the two managed wrappers reachable until the Java call has returned, so their
			// Java references cannot be released by a finalizer while Java is still reading the
			// raw handles passed in slots 13 and 14.
			GC.KeepAlive (p13);
			GC.KeepAlive (p14);
		}
		}


		/// <summary>
		/// The Java method name begins with a hyphen, which is not a valid C# identifier, so the
		/// managed name uses a leading underscore; it takes another configuration and returns a
		/// Java boolean.
		/// </summary>
		[global::Android.Runtime.Register ("-applicationChanged", "(Lcom/salesforce/marketingcloud/MarketingCloudConfig;)Z", "")]
		public unsafe bool _applicationChanged (global::Com.Salesforce.Marketingcloud.MarketingCloudConfig? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is passed to Java as a zero handle rather than being rejected on
				// the managed side.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Nonvirtual invocation calls exactly this class's Java method by its cached ID;
				// the class is sealed, so no managed override could be skipped.
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("-applicationChanged.(Lcom/salesforce/marketingcloud/MarketingCloudConfig;)Z", this, __args);
				return __rm;
			} finally {
				// Holds p0 alive until the call ends, because only its raw handle was stored in
				// the argument block.
				GC.KeepAlive (p0);
			}
		}


		/// <summary>
		/// The Obsolete attribute gives callers a warning; the call itself still goes to the
		/// hyphen-named Java method listed in the Register attribute.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_accessToken", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_accessToken ()
		{
			try {
				// Passing null as the argument pointer matches the empty parameter list in
				// "()Ljava/lang/String;".
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_accessToken.()Ljava/lang/String;", this, null);
				// Converts the returned Java string to a .NET string and frees the local
				// reference; a null Java result comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Deprecated boolean getter; "()Z" means no arguments and a Java boolean result, which
		/// arrives directly as a bool with no reference to free.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_analyticsEnabled", "()Z", "")]
		public unsafe bool _deprecated_analyticsEnabled ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("-deprecated_analyticsEnabled.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Deprecated string getter using the same convert-and-release path as the one above.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_applicationId", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_applicationId ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_applicationId.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Deprecated boolean getter; its empty finally block reflects that no argument or local
		/// reference needs releasing.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_delayRegistrationUntilContactKeyIsSet", "()Z", "")]
		public unsafe bool _deprecated_delayRegistrationUntilContactKeyIsSet ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("-deprecated_delayRegistrationUntilContactKeyIsSet.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Deprecated boolean getter for the hyphen-named Java method given in the attribute.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_geofencingEnabled", "()Z", "")]
		public unsafe bool _deprecated_geofencingEnabled ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("-deprecated_geofencingEnabled.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Deprecated boolean getter; the managed name matches the Java name with the hyphen
		/// replaced by an underscore.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_inboxEnabled", "()Z", "")]
		public unsafe bool _deprecated_inboxEnabled ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("-deprecated_inboxEnabled.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Deprecated boolean getter with no arguments.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_markMessageReadOnInboxNotificationOpen", "()Z", "")]
		public unsafe bool _deprecated_markMessageReadOnInboxNotificationOpen ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("-deprecated_markMessageReadOnInboxNotificationOpen.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Deprecated string getter; the result is copied into a .NET string before the Java local
		/// reference is freed.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_marketingCloudServerUrl", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_marketingCloudServerUrl ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_marketingCloudServerUrl.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Deprecated string getter for the Java method named in the attribute.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_mid", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_mid ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_mid.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Deprecated getter that returns a wrapped Java object instead of a primitive or string.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_notificationCustomizationOptions", "()Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationCustomizationOptions? _deprecated_notificationCustomizationOptions ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_notificationCustomizationOptions.()Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;", this, null);
				// GetObject reuses a managed wrapper already registered for the returned Java
				// object or creates a new one through the activation constructor, and takes over
				// the local reference either way.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationCustomizationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Deprecated boolean getter with no arguments.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_piAnalyticsEnabled", "()Z", "")]
		public unsafe bool _deprecated_piAnalyticsEnabled ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("-deprecated_piAnalyticsEnabled.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Deprecated boolean getter; same pattern as the other "()Z" methods.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_proximityEnabled", "()Z", "")]
		public unsafe bool _deprecated_proximityEnabled ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("-deprecated_proximityEnabled.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Deprecated string getter.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_senderId", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_senderId ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_senderId.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Deprecated getter whose Java return type is an interface; the result is exposed through
		/// the IUrlHandler binding.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_urlHandler", "()Lcom/salesforce/marketingcloud/UrlHandler;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.IUrlHandler? _deprecated_urlHandler ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_urlHandler.()Lcom/salesforce/marketingcloud/UrlHandler;", this, null);
				// Wraps the returned handle as IUrlHandler; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.IUrlHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Deprecated boolean getter, the last of the hyphen-named accessors.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_useLegacyPiIdentifier", "()Z", "")]
		public unsafe bool _deprecated_useLegacyPiIdentifier ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("-deprecated_useLegacyPiIdentifier.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Current string accessor, without the deprecation attribute or hyphenated name.
		/// </summary>
		[global::Android.Runtime.Register ("accessToken", "()Ljava/lang/String;", "")]
		public unsafe string? AccessToken ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("accessToken.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor; the Java boolean is returned as is.
		/// </summary>
		[global::Android.Runtime.Register ("analyticsEnabled", "()Z", "")]
		public unsafe bool AnalyticsEnabled ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("analyticsEnabled.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// String accessor with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("appPackageName", "()Ljava/lang/String;", "")]
		public unsafe string? AppPackageName ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("appPackageName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// String accessor with no arguments; null Java strings come back as null.
		/// </summary>
		[global::Android.Runtime.Register ("appVersionName", "()Ljava/lang/String;", "")]
		public unsafe string? AppVersionName ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("appVersionName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// String accessor for the Java method named in the attribute.
		/// </summary>
		[global::Android.Runtime.Register ("applicationId", "()Ljava/lang/String;", "")]
		public unsafe string? ApplicationId ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("applicationId.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Named InvokeBuilder because C# does not allow a member with the same name as the nested
		/// Builder type declared in this class.
		/// </summary>
		[global::Android.Runtime.Register ("builder", "()Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder InvokeBuilder ()
		{
			// Lookup key in the form name.signature, the same format the instance methods pass
			// inline.
			const string __id = "builder.()Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
			try {
				// Uses the static method table and no instance, so it can be called before any
				// configuration object exists.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Numbered string accessor bound to the Java method "component1".
		/// </summary>
		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Numbered boolean accessor bound to "component10"; numbering follows the Java names, not
		/// the order in which the methods appear here.
		/// </summary>
		[global::Android.Runtime.Register ("component10", "()Z", "")]
		public unsafe bool Component10 ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component10.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor bound to "component11".
		/// </summary>
		[global::Android.Runtime.Register ("component11", "()Z", "")]
		public unsafe bool Component11 ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component11.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor bound to "component12".
		/// </summary>
		[global::Android.Runtime.Register ("component12", "()Z", "")]
		public unsafe bool Component12 ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component12.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor bound to "component13".
		/// </summary>
		[global::Android.Runtime.Register ("component13", "()Z", "")]
		public unsafe bool Component13 ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component13.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Object accessor bound to "component14", returning the notification options wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("component14", "()Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationCustomizationOptions? Component14 ()
		{
			// The result goes through GetObject because it is a Java object rather than a string
			// or primitive.
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component14.()Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationCustomizationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Object accessor bound to "component15", returning the URL handler interface wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("component15", "()Lcom/salesforce/marketingcloud/UrlHandler;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.IUrlHandler? Component15 ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component15.()Lcom/salesforce/marketingcloud/UrlHandler;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.IUrlHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// String accessor bound to "component2".
		/// </summary>
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string? Component2 ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// String accessor bound to "component3".
		/// </summary>
		[global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string? Component3 ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component3.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// String accessor bound to "component4".
		/// </summary>
		[global::Android.Runtime.Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string? Component4 ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component4.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// String accessor bound to "component5".
		/// </summary>
		[global::Android.Runtime.Register ("component5", "()Ljava/lang/String;", "")]
		public unsafe string? Component5 ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component5.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor bound to "component6".
		/// </summary>
		[global::Android.Runtime.Register ("component6", "()Z", "")]
		public unsafe bool Component6 ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component6.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor bound to "component7".
		/// </summary>
		[global::Android.Runtime.Register ("component7", "()Z", "")]
		public unsafe bool Component7 ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component7.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor bound to "component8".
		/// </summary>
		[global::Android.Runtime.Register ("component8", "()Z", "")]
		public unsafe bool Component8 ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component8.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor bound to "component9".
		/// </summary>
		[global::Android.Runtime.Register ("component9", "()Z", "")]
		public unsafe bool Component9 ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component9.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Takes the same 18 arguments in the same order as the public constructor, but calls the
		/// Java "copy" method on this instance and returns the resulting object as a new or reused
		/// wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZZZZZZLcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;Lcom/salesforce/marketingcloud/UrlHandler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig Copy (string? p0, string? p1, string? p2, string? p3, string? p4, bool p5, bool p6, bool p7, bool p8, bool p9, bool p10, bool p11, bool p12, global::Com.Salesforce.Marketingcloud.Notifications.NotificationCustomizationOptions? p13, global::Com.Salesforce.Marketingcloud.IUrlHandler? p14, string? p15, string? p16, string? p17)
		{
			// String conversion as in the constructor: eight local references, all freed in the
			// finally block.
			var __p0 = JNIEnv.NewString (p0);
			var __p1 = JNIEnv.NewString (p1);
			var __p2 = JNIEnv.NewString (p2);
			var __p3 = JNIEnv.NewString (p3);
			var __p4 = JNIEnv.NewString (p4);
			var __p15 = JNIEnv.NewString (p15);
			var __p16 = JNIEnv.NewString (p16);
			var __p17 = JNIEnv.NewString (p17);
		try {
			// Same argument layout as the constructor: strings in 0 to 4, booleans in 5 to 12,
			// objects in 13 and 14, strings in 15 to 17.
			JniArgumentValue* __args = stackalloc JniArgumentValue [18];
			__args [0] = new JniArgumentValue (__p0);
			__args [1] = new JniArgumentValue (__p1);
			__args [2] = new JniArgumentValue (__p2);
			__args [3] = new JniArgumentValue (__p3);
			__args [4] = new JniArgumentValue (__p4);
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			__args [7] = new JniArgumentValue (p7);
			__args [8] = new JniArgumentValue (p8);
			__args [9] = new JniArgumentValue (p9);
			__args [10] = new JniArgumentValue (p10);
			__args [11] = new JniArgumentValue (p11);
			__args [12] = new JniArgumentValue (p12);
			__args [13] = new JniArgumentValue ((p13 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p13).Handle);
			__args [14] = new JniArgumentValue ((p14 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p14).Handle);
			__args [15] = new JniArgumentValue (__p15);
			__args [16] = new JniArgumentValue (__p16);
			__args [17] = new JniArgumentValue (__p17);
			// Invoked on this instance, so the Java method runs against the current object's
			// handle.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZZZZZZLcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;Lcom/salesforce/marketingcloud/UrlHandler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig;", this, __args);
			// The returned reference is wrapped before the finally block runs, so the string
			// references are freed only after the Java call has fully completed.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Frees each converted string reference on success and on exception alike.
			JNIEnv.DeleteLocalRef (__p0);
			JNIEnv.DeleteLocalRef (__p1);
			JNIEnv.DeleteLocalRef (__p2);
			JNIEnv.DeleteLocalRef (__p3);
			JNIEnv.DeleteLocalRef (__p4);
			JNIEnv.DeleteLocalRef (__p15);
			JNIEnv.DeleteLocalRef (__p16);
			JNIEnv.DeleteLocalRef (__p17);
			// Keeps both object arguments alive until after the Java call that used their raw
			// handles.
			GC.KeepAlive (p13);
			GC.KeepAlive (p14);
		}
		}


		/// <summary>
		/// Boolean accessor; no argument array is needed for "()Z".
		/// </summary>
		[global::Android.Runtime.Register ("delayRegistrationUntilContactKeyIsSet", "()Z", "")]
		public unsafe bool DelayRegistrationUntilContactKeyIsSet ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("delayRegistrationUntilContactKeyIsSet.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("geofencingEnabled", "()Z", "")]
		public unsafe bool GeofencingEnabled ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("geofencingEnabled.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("inboxEnabled", "()Z", "")]
		public unsafe bool InboxEnabled ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("inboxEnabled.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("markMessageReadOnInboxNotificationOpen", "()Z", "")]
		public unsafe bool MarkMessageReadOnInboxNotificationOpen ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("markMessageReadOnInboxNotificationOpen.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// String accessor converted through JNIEnv.GetString.
		/// </summary>
		[global::Android.Runtime.Register ("marketingCloudServerUrl", "()Ljava/lang/String;", "")]
		public unsafe string? MarketingCloudServerUrl ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("marketingCloudServerUrl.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// String accessor for the Java method "mid"; the name is used as it stands.
		/// </summary>
		[global::Android.Runtime.Register ("mid", "()Ljava/lang/String;", "")]
		public unsafe string? Mid ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("mid.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Returns the options object as a wrapper; the method shares its name with the options
		/// type, which is why the return type is written fully qualified.
		/// </summary>
		[global::Android.Runtime.Register ("notificationCustomizationOptions", "()Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationCustomizationOptions? NotificationCustomizationOptions ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("notificationCustomizationOptions.()Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationCustomizationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("piAnalyticsEnabled", "()Z", "")]
		public unsafe bool PiAnalyticsEnabled ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("piAnalyticsEnabled.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// String accessor with no deprecated or hyphen-named counterpart in this class.
		/// </summary>
		[global::Android.Runtime.Register ("predictiveIntelligenceServerUrl", "()Ljava/lang/String;", "")]
		public unsafe string? PredictiveIntelligenceServerUrl ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("predictiveIntelligenceServerUrl.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("proximityEnabled", "()Z", "")]
		public unsafe bool ProximityEnabled ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("proximityEnabled.()Z", this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// String accessor with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("senderId", "()Ljava/lang/String;", "")]
		public unsafe string? SenderId ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("senderId.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Gets a Java Builder from this instance by calling its Java "toBuilder" method; what that
		/// builder starts with depends on the Java implementation.
		/// </summary>
		[global::Android.Runtime.Register ("toBuilder", "()Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder ToBuilder ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("toBuilder.()Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Returns the handler as an IUrlHandler wrapper; null when Java returns null.
		/// </summary>
		[global::Android.Runtime.Register ("urlHandler", "()Lcom/salesforce/marketingcloud/UrlHandler;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.IUrlHandler? UrlHandler ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("urlHandler.()Lcom/salesforce/marketingcloud/UrlHandler;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.IUrlHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Boolean accessor with no arguments; the last getter of the outer class.
		/// </summary>
		[global::Android.Runtime.Register ("useLegacyPiIdentifier", "()Z", "")]
		public unsafe bool UseLegacyPiIdentifier ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("useLegacyPiIdentifier.()Z", this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Nested wrapper for the Java inner class "MarketingCloudConfig$Builder"; it has its own
		/// member cache and class handle, separate from the outer class.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/MarketingCloudConfig$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {


			/// <summary>
			/// Handle of the Builder's own Java class, not the outer configuration class.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns the Builder cache so lookups use the "$Builder" class name.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				get { return _members; }
			}

			/// <summary>
			/// Binding boundary for Builder method resolution.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type paired with the Builder's boundary class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when a Java builder, such as one returned by a setter or by InvokeBuilder,
			/// needs a managed wrapper.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Separate cache keyed by the inner class name; method IDs from the outer cache would
			/// not apply to this class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/MarketingCloudConfig$Builder", typeof (Builder));


			/// <summary>
			/// Creates an empty Java builder with the no-argument constructor.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java object is already bound to this wrapper.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Two-phase creation as in the outer constructor, with no argument block for
					// "()V".
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}


			/// <summary>
			/// Creates a Java builder from an existing configuration passed as p0.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lcom/salesforce/marketingcloud/MarketingCloudConfig;)V", "")]
			public unsafe Builder (global::Com.Salesforce.Marketingcloud.MarketingCloudConfig? p0)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null configuration is sent to Java as a zero handle; whether Java accepts
					// that is decided on the Java side.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/salesforce/marketingcloud/MarketingCloudConfig;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/salesforce/marketingcloud/MarketingCloudConfig;)V", this, __args);
				} finally {
					// Keeps p0 reachable through the whole construction, because only its raw
					// handle was placed in the argument block.
					GC.KeepAlive (p0);
				}
			}


			/// <summary>
			/// Setter bound to a hyphen-named Java method; unlike the other setters its result is
			/// declared nullable.
			/// </summary>
			[global::Android.Runtime.Register ("-setPredictiveIntelligenceServerUrl", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder? _setPredictiveIntelligenceServerUrl (string? p0)
			{
				// The URL string becomes a local reference that is freed in the finally block
				// after the call.
				var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("-setPredictiveIntelligenceServerUrl.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
				// The returned builder is wrapped for chaining; when Java returns the same builder
				// object, GetObject can find the wrapper already registered for it.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
			}


			/// <summary>
			/// Produces the configuration from the builder's current state, using the given Android
			/// Context; the result is declared nullable.
			/// </summary>
			[global::Android.Runtime.Register ("build", "(Landroid/content/Context;)Lcom/salesforce/marketingcloud/MarketingCloudConfig;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig? Build (global::Android.Content.Context? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Context is passed as a zero handle.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("build.(Landroid/content/Context;)Lcom/salesforce/marketingcloud/MarketingCloudConfig;", this, __args);
					// Wraps the returned Java configuration in the outer class's wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (p0);
				}
			}


			/// <summary>
			/// String setter returning a builder for chaining; the string reference is freed after
			/// the Java call.
			/// </summary>
			[global::Android.Runtime.Register ("setAccessToken", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetAccessToken (string? p0)
			{
				var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setAccessToken.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
			}


			/// <summary>
			/// Boolean setter; a bool maps straight to a JNI argument, so nothing needs releasing.
			/// </summary>
			[global::Android.Runtime.Register ("setAnalyticsEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetAnalyticsEnabled (bool p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setAnalyticsEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}


			/// <summary>
			/// String setter; same create, call, free order as the other string setters.
			/// </summary>
			[global::Android.Runtime.Register ("setApplicationId", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetApplicationId (string? p0)
			{
				var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setApplicationId.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
			}


			/// <summary>
			/// Boolean setter returning a builder for further calls.
			/// </summary>
			[global::Android.Runtime.Register ("setDelayRegistrationUntilContactKeyIsSet", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetDelayRegistrationUntilContactKeyIsSet (bool p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setDelayRegistrationUntilContactKeyIsSet.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}


			/// <summary>
			/// Boolean setter returning a builder for further calls.
			/// </summary>
			[global::Android.Runtime.Register ("setGeofencingEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetGeofencingEnabled (bool p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setGeofencingEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}


			/// <summary>
			/// Boolean setter; the empty finally block holds no cleanup because there is no
			/// reference to free.
			/// </summary>
			[global::Android.Runtime.Register ("setInboxEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetInboxEnabled (bool p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setInboxEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}


			/// <summary>
			/// Boolean setter with a single Z argument.
			/// </summary>
			[global::Android.Runtime.Register ("setMarkMessageReadOnInboxNotificationOpen", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetMarkMessageReadOnInboxNotificationOpen (bool p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setMarkMessageReadOnInboxNotificationOpen.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}


			/// <summary>
			/// String setter; the argument is passed as a local reference created just before the
			/// call.
			/// </summary>
			[global::Android.Runtime.Register ("setMarketingCloudServerUrl", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetMarketingCloudServerUrl (string? p0)
			{
				var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setMarketingCloudServerUrl.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
			}


			/// <summary>
			/// String setter for the Java method "setMid".
			/// </summary>
			[global::Android.Runtime.Register ("setMid", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetMid (string? p0)
			{
				var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setMid.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
			}


			/// <summary>
			/// Object setter; the options wrapper's handle is passed directly and the wrapper is
			/// kept alive until the call returns.
			/// </summary>
			[global::Android.Runtime.Register ("setNotificationCustomizationOptions", "(Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetNotificationCustomizationOptions (global::Com.Salesforce.Marketingcloud.Notifications.NotificationCustomizationOptions? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null options reach Java as a zero handle.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setNotificationCustomizationOptions.(Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (p0);
				}
			}


			/// <summary>
			/// Boolean setter returning a builder for further calls.
			/// </summary>
			[global::Android.Runtime.Register ("setPiAnalyticsEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetPiAnalyticsEnabled (bool p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setPiAnalyticsEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}


			/// <summary>
			/// Boolean setter returning a builder for further calls.
			/// </summary>
			[global::Android.Runtime.Register ("setProximityEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetProximityEnabled (bool p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setProximityEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}


			/// <summary>
			/// String setter; the string reference is freed in the finally block.
			/// </summary>
			[global::Android.Runtime.Register ("setSenderId", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetSenderId (string? p0)
			{
				var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setSenderId.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
			}


			/// <summary>
			/// Interface setter; the handler must derive from Java.Lang.Object so its handle can be
			/// read.
			/// </summary>
			[global::Android.Runtime.Register ("setUrlHandler", "(Lcom/salesforce/marketingcloud/UrlHandler;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetUrlHandler (global::Com.Salesforce.Marketingcloud.IUrlHandler? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The cast to Java.Lang.Object is what exposes the handle; a null handler is
					// passed as zero.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setUrlHandler.(Lcom/salesforce/marketingcloud/UrlHandler;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (p0);
				}
			}


			/// <summary>
			/// Boolean setter; the last setter of the builder.
			/// </summary>
			[global::Android.Runtime.Register ("setUseLegacyPiIdentifier", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetUseLegacyPiIdentifier (bool p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setUseLegacyPiIdentifier.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}

		/// <summary>
		/// Wrapper for the Java inner class "MarketingCloudConfig$Companion", which also has a
		/// builder factory method, here as an instance method.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/MarketingCloudConfig$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {


			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				get { return _members.ManagedPeerType; }
			}

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cache keyed by the "$Companion" inner class name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/MarketingCloudConfig$Companion", typeof (Companion));


			/// <summary>
			/// The only public constructor takes a Kotlin DefaultConstructorMarker, matching the
			/// Java signature shown.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? p0)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java object is already bound.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is passed as a zero handle.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}


			/// <summary>
			/// Allowed to be named Builder here because Companion declares no nested type of that
			/// name; it is an instance call on the Companion object, unlike the static
			/// InvokeBuilder.
			/// </summary>
			[global::Android.Runtime.Register ("builder", "()Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder Builder ()
			{
				try {
					// Calls the Java "builder" method on this Companion instance and wraps the
					// returned builder.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("builder.()Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
