// Stand-in for the Android runtime (Mono.Android): JNIEnv, the raw JNI calls that generated
// bindings make. No Java VM exists here: strings, classes, method ids and calls work on the stand-in
// device's references (JniHandles) and the Java objects of the libraries installed on it
// (JavaClasses); a call on the null reference answers as JNI does for null (no string, no object,
// no array); a reference lasts for the life of the process, so releasing one does nothing. Java
// arrays do not exist here: reading one throws NotSupportedException.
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
            return JniHandles.ToHandle(text);
        }

        /// <summary>
        /// Reads a Java string; the null reference gives null.
        /// </summary>
        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            return (string)JniHandles.FromHandle(value);
        }

        /// <summary>
        /// Makes a local reference for a managed peer; null gives the null reference.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        /// <summary>
        /// A reference already lasts for the life of the process, so it is its own global one.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            return jobject;
        }

        /// <summary>
        /// References are not counted here, so there is nothing to free.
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
            return JniHandles.ToHandle(JniHandles.InstanceOf(jobject).Class);
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            return JniHandles.InstanceOf(jobject).Class.ToString();
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            return obj == IntPtr.Zero || JniHandles.InstanceOf(obj).Class.IsAssignableTo(((JavaClass)JniHandles.FromHandle(clazz)).Name);
        }

        /// <summary>
        /// The id of a method: its encoded "name.(signature)" form, which the call passes to the
        /// Java object.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            return JniHandles.ToHandle(new MethodId(name + "." + signature));
        }

        #endregion

        #region Calls

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod)
        {
            return JniHandles.ToHandle(Call(jobject, jmethod, null));
        }

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return JniHandles.ToHandle(Call(jobject, jmethod, parms));
        }

        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod)
        {
            return (bool)Call(jobject, jmethod, null);
        }

        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return (bool)Call(jobject, jmethod, parms);
        }

        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod)
        {
            return (int)Call(jobject, jmethod, null);
        }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            Call(jobject, jmethod, parms);
        }

        /// <summary>
        /// Calls the method on the Java object, with the arguments read from the JNI slots (a
        /// JValue has the layout of a JniArgumentValue).
        /// </summary>
        private static unsafe object Call(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            string member = ((MethodId)JniHandles.FromHandle(jmethod)).Member;
            return JniHandles.InstanceOf(jobject).Invoke(member, JniHandles.Arguments(member, (JniArgumentValue*)parms));
        }

        /// <summary>
        /// What a method id stands for.
        /// </summary>
        private sealed class MethodId
        {
            public MethodId(string member)
            {
                Member = member;
            }

            public string Member { get; }
        }

        #endregion
    }
}
