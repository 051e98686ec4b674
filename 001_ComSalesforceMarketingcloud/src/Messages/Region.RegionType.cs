/*
 * Wraps a Java object that implements the Region$RegionType annotation interface so managed code
 * can call its annotationType, equals, hashCode and toString over JNI. Each instance holds its
 * object's runtime class as a global reference, taken in the constructor and released in Dispose.
 * Method IDs are resolved lazily against that class and cached. The static n_ methods run the
 * other way: given a raw Java object, they find its managed IRegionType peer and forward the call
 * through IAnnotation. Each Get...Handler method builds one delegate per callback and caches it.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Salesforce.Marketingcloud.Messages
{
	public sealed partial class Region
	{
		[Register("com/salesforce/marketingcloud/messages/Region$RegionType", DoNotGenerateAcw = true)]
		internal class IRegionTypeInvoker : Java.Lang.Object, IRegionType
		{
			/// <summary>
			/// Describes the Java interface class; java_class_ref reads its handle for the type
			/// check in Validate.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/Region$RegionType", typeof(IRegionTypeInvoker));

			/// <summary>
			/// Global reference to this object's actual runtime class, set by the constructor and
			/// zeroed by Dispose; every method-ID lookup below runs against it, so the instance
			/// methods expect the object not yet to be disposed.
			/// </summary>
			private IntPtr class_ref;

			/// <summary>
			/// Callback delegates are static and shared by all instances, while method IDs are per
			/// instance and stay zero until first use.
			/// </summary>
			private static Delegate cb_annotationType;
			private IntPtr id_annotationType;
			private static Delegate cb_equals_Ljava_lang_Object_;
			private IntPtr id_equals_Ljava_lang_Object_;
			private static Delegate cb_hashCode;
			private IntPtr id_hashCode;
			private static Delegate cb_toString;
			private IntPtr id_toString;

			private static IntPtr java_class_ref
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
				get { return class_ref; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			public static IRegionType GetObject(IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IRegionType>(handle, transfer);
			}

			private static IntPtr Validate(IntPtr handle)
			{
				// Runs before the base constructor takes the handle, so a reference of the wrong
				// Java type is rejected with InvalidCastException and never wrapped.
				if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
					throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.messages.Region.RegionType'.");
				return handle;
			}

			protected override void Dispose(bool disposing)
			{
				// A global reference stays alive in the JVM until deleted explicitly; zeroing it
				// afterwards keeps a second Dispose from deleting it twice.
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef(class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose(disposing);
			}

			public IRegionTypeInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current
				// native frame, so it is promoted to a global one and the local one is freed.
				IntPtr localClass = JNIEnv.GetObjectClass(Handle);
				class_ref = JNIEnv.NewGlobalRef(localClass);
				JNIEnv.DeleteLocalRef(localClass);
			}

			private static Delegate GetAnnotationTypeHandler()
			{
				// Built once and kept in a static field, so the delegate stays reachable for as
				// long as native code may call it.
				if (cb_annotationType == null)
					cb_annotationType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_AnnotationType));
				return cb_annotationType;
			}

			private static IntPtr n_AnnotationType(IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer: the callback only borrows native__this and must not release it.
				IRegionType instance = Java.Lang.Object.GetObject<IRegionType>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The returned Class goes back to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle(((Java.Lang.Annotation.IAnnotation)instance).AnnotationType());
			}

			public Java.Lang.Class AnnotationType()
			{
				// A zero ID means not yet resolved; after the first call the cached ID is reused.
				if (id_annotationType == IntPtr.Zero)
					id_annotationType = JNIEnv.GetMethodID(class_ref, "annotationType", "()Ljava/lang/Class;");
				// TransferLocalRef lets the wrapper take over and later release the local
				// reference the call returns.
				return Java.Lang.Object.GetObject<Java.Lang.Class>(JNIEnv.CallObjectMethod(Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
			}

			private static Delegate GetEquals_Ljava_lang_Object_Handler()
			{
				if (cb_equals_Ljava_lang_Object_ == null)
					cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_Equals_Ljava_lang_Object_));
				return cb_equals_Ljava_lang_Object_;
			}

			private static bool n_Equals_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
			{
				IRegionType instance = Java.Lang.Object.GetObject<IRegionType>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				Java.Lang.Object other = Java.Lang.Object.GetObject<Java.Lang.Object>(native_obj, JniHandleOwnership.DoNotTransfer);
				return ((Java.Lang.Annotation.IAnnotation)instance).Equals(other);
			}

			public new unsafe bool Equals(Java.Lang.Object obj)
			{
				if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
					id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "equals", "(Ljava/lang/Object;)Z");
				JValue* args = stackalloc JValue[1];
				// A null argument is sent as a null Java reference, leaving the result to the Java
				// equals.
				args[0] = new JValue(obj == null ? IntPtr.Zero : obj.Handle);
				return JNIEnv.CallBooleanMethod(Handle, id_equals_Ljava_lang_Object_, args);
			}

			private static Delegate GetGetHashCodeHandler()
			{
				if (cb_hashCode == null)
					cb_hashCode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetHashCode));
				return cb_hashCode;
			}

			private static int n_GetHashCode(IntPtr jnienv, IntPtr native__this)
			{
				IRegionType instance = Java.Lang.Object.GetObject<IRegionType>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return ((Java.Lang.Annotation.IAnnotation)instance).GetHashCode();
			}

			public new int GetHashCode()
			{
				if (id_hashCode == IntPtr.Zero)
					id_hashCode = JNIEnv.GetMethodID(class_ref, "hashCode", "()I");
				return JNIEnv.CallIntMethod(Handle, id_hashCode);
			}

			private static Delegate GetToStringHandler()
			{
				if (cb_toString == null)
					cb_toString = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ToString));
				return cb_toString;
			}

			private static IntPtr n_ToString(IntPtr jnienv, IntPtr native__this)
			{
				IRegionType instance = Java.Lang.Object.GetObject<IRegionType>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed string is turned into a new Java string, which becomes the
				// callback's return value.
				return JNIEnv.NewString(((Java.Lang.Annotation.IAnnotation)instance).ToString());
			}

			public new string ToString()
			{
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID(class_ref, "toString", "()Ljava/lang/String;");
				// The returned Java string is copied into a managed string and its local reference
				// is released.
				return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
