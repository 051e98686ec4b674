// Stand-in for kotlin.jvm.internal.DefaultConstructorMarker as bound for Android: the marker type
// of the synthetic constructors that Kotlin emits for default arguments. Always passed as null.
using System;
using Android.Runtime;

namespace Kotlin.Jvm.Internal
{
    /// <summary>
    /// Marker parameter type; callers pass null.
    /// </summary>
    [Register("kotlin/jvm/internal/DefaultConstructorMarker", DoNotGenerateAcw = true)]
    public sealed class DefaultConstructorMarker : Java.Lang.Object
    {
        internal DefaultConstructorMarker(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
