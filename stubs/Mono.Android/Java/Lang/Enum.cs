// Stand-in for java.lang.Enum as bound by the Android runtime (Mono.Android): base of the bound
// Java enum classes. No Java VM exists behind it.
using System;
using Android.Runtime;

namespace Java.Lang
{
    /// <summary>
    /// Base of a bound Java enum; its constants are read from Java static fields.
    /// </summary>
    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
