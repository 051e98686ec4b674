// Stand-in for java.lang.Comparable as bound by the Android runtime (Mono.Android).
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    /// <summary>
    /// A Java object with a natural order.
    /// </summary>
    [Register("java/lang/Comparable")]
    public interface IComparable : IJavaObject, IJavaPeerable
    {
        int CompareTo(Object another);
    }
}
