// Stand-in for java.util.Date as bound by the Android runtime (Mono.Android): a Java date as
// bindings pass and return it. No Java VM exists behind it.
using System;
using Android.Runtime;

namespace Java.Util
{
    /// <summary>
    /// A Java date.
    /// </summary>
    [Register("java/util/Date", DoNotGenerateAcw = true)]
    public class Date : Java.Lang.Object
    {
        protected Date(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
