// Stand-in for android.graphics.Bitmap as bound by the Android runtime (Mono.Android): the page icon
// type that web view clients receive. No image is ever decoded here.
using System;
using Android.Runtime;

namespace Android.Graphics
{
    /// <summary>
    /// A Java bitmap.
    /// </summary>
    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
