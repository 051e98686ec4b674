// Stand-in for java.lang.Class as bound by the Android runtime (Mono.Android): a Java class object
// as bindings return it. No Java VM exists behind it.
using System;
using Android.Runtime;

namespace Java.Lang
{
    /// <summary>
    /// A Java class object.
    /// </summary>
    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        internal Class(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
