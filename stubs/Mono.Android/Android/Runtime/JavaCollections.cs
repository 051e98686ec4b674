// Stand-in for the Android runtime (Mono.Android): JavaList, JavaSet and JavaDictionary, as far as
// the bindings of 001 use them: turning managed collections into java.util references and back.
// No Java VM exists here: null maps to the null reference and back; anything else needs a Java
// collection and throws NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>
    /// java.util.List marshalling for an untyped IList.
    /// </summary>
    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class JavaList : Java.Lang.Object
    {
        protected JavaList(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public static IntPtr ToLocalJniHandle(IList items)
        {
            if (items == null)
                return IntPtr.Zero;
            throw NoJavaVM.Error("JavaList.ToLocalJniHandle: a java.util.List cannot be made");
        }
    }

    /// <summary>
    /// java.util.List marshalling for an IList of T.
    /// </summary>
    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class JavaList<T> : JavaList
    {
        protected JavaList(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            if (items == null)
                return IntPtr.Zero;
            throw NoJavaVM.Error("JavaList<T>.ToLocalJniHandle: a java.util.List cannot be made");
        }

        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            throw NoJavaVM.Error("JavaList<T>.FromJniHandle: a java.util.List cannot be read");
        }
    }

    /// <summary>
    /// java.util.Set marshalling for an untyped ICollection.
    /// </summary>
    [Register("java/util/HashSet", DoNotGenerateAcw = true)]
    public class JavaSet : Java.Lang.Object
    {
        protected JavaSet(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public static IntPtr ToLocalJniHandle(ICollection items)
        {
            if (items == null)
                return IntPtr.Zero;
            throw NoJavaVM.Error("JavaSet.ToLocalJniHandle: a java.util.Set cannot be made");
        }
    }

    /// <summary>
    /// java.util.Set marshalling for an ICollection of T.
    /// </summary>
    [Register("java/util/HashSet", DoNotGenerateAcw = true)]
    public class JavaSet<T> : JavaSet
    {
        protected JavaSet(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public static IntPtr ToLocalJniHandle(ICollection<T> items)
        {
            if (items == null)
                return IntPtr.Zero;
            throw NoJavaVM.Error("JavaSet<T>.ToLocalJniHandle: a java.util.Set cannot be made");
        }

        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            throw NoJavaVM.Error("JavaSet<T>.FromJniHandle: a java.util.Set cannot be read");
        }
    }

    /// <summary>
    /// java.util.Map marshalling for an untyped IDictionary.
    /// </summary>
    [Register("java/util/HashMap", DoNotGenerateAcw = true)]
    public class JavaDictionary : Java.Lang.Object
    {
        protected JavaDictionary(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public static IntPtr ToLocalJniHandle(IDictionary dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            throw NoJavaVM.Error("JavaDictionary.ToLocalJniHandle: a java.util.Map cannot be made");
        }
    }

    /// <summary>
    /// java.util.Map marshalling for an IDictionary of K and V.
    /// </summary>
    [Register("java/util/HashMap", DoNotGenerateAcw = true)]
    public class JavaDictionary<K, V> : JavaDictionary
    {
        protected JavaDictionary(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            throw NoJavaVM.Error("JavaDictionary<K, V>.ToLocalJniHandle: a java.util.Map cannot be made");
        }

        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            throw NoJavaVM.Error("JavaDictionary<K, V>.FromJniHandle: a java.util.Map cannot be read");
        }
    }
}
