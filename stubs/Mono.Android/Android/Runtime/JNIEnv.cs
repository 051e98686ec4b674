// Stand-in for the Android runtime (Mono.Android): JNIEnv, the raw JNI calls that generated
// bindings make. No Java VM exists here. A call that needs one (making a Java string, resolving a
// class or method, calling a method) throws NotSupportedException; a call on the null reference
// answers as JNI does for null (no string, no object, no array); releasing a reference does nothing.
using System;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>
    /// JNI entry points used by the bindings of 001.
    /// </summary>
    public static class JNIEnv
    {
        #region References

        /// <summary>
        /// Makes a Java string; a null string gives the null reference.
        /// </summary>
        public static IntPtr NewString(string text)
        {
            if (text == null)
                return IntPtr.Zero;
            throw NoJavaVM.Error("JNIEnv.NewString: a Java string cannot be made");
        }

        /// <summary>
        /// Reads a Java string; the null reference gives null.
        /// </summary>
        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
                return null;
            throw NoJavaVM.Error("JNIEnv.GetString: a Java string cannot be read");
        }

        /// <summary>
        /// Makes a local reference for a managed peer; null gives the null reference.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            if (value == null)
                return IntPtr.Zero;
            throw NoJavaVM.Error("JNIEnv.ToLocalJniHandle: a Java reference cannot be made");
        }

        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            if (jobject == IntPtr.Zero)
                return IntPtr.Zero;
            throw NoJavaVM.Error("JNIEnv.NewGlobalRef: a Java reference cannot be made");
        }

        /// <summary>
        /// Nothing is held for any reference here, so there is nothing to free.
        /// </summary>
        public static void DeleteLocalRef(IntPtr jobject)
        {
        }

        public static void DeleteGlobalRef(IntPtr jobject)
        {
        }

        /// <summary>
        /// Copies a Java array into a managed one; the null reference gives null.
        /// </summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero)
                return null;
            throw NoJavaVM.Error("JNIEnv.GetArray: a Java array cannot be read");
        }

        #endregion

        #region Classes and methods

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            throw NoJavaVM.Error("JNIEnv.GetObjectClass: a Java class cannot be looked up");
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            throw NoJavaVM.Error("JNIEnv.GetClassNameFromInstance: a Java class cannot be looked up");
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            throw NoJavaVM.Error("JNIEnv.IsInstanceOf: a Java class cannot be checked");
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            throw NoJavaVM.Error("JNIEnv.GetMethodID: Java method '" + name + signature + "' cannot be looked up");
        }

        #endregion

        #region Calls

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod)
        {
            throw NoJavaVM.Error("JNIEnv.CallObjectMethod: a Java method cannot be called");
        }

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            throw NoJavaVM.Error("JNIEnv.CallObjectMethod: a Java method cannot be called");
        }

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod)
        {
            throw NoJavaVM.Error("JNIEnv.CallBooleanMethod: a Java method cannot be called");
        }

        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            throw NoJavaVM.Error("JNIEnv.CallBooleanMethod: a Java method cannot be called");
        }

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod)
        {
            throw NoJavaVM.Error("JNIEnv.CallIntMethod: a Java method cannot be called");
        }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            throw NoJavaVM.Error("JNIEnv.CallVoidMethod: a Java method cannot be called");
        }

        #endregion
    }
}
