// Stand-in for the Android runtime (Mono.Android): IJavaObject, the managed view of a Java object
// handle. No Java VM exists here, so handles are IntPtr.Zero unless a caller set one.
using System;

namespace Android.Runtime
{
    /// <summary>
    /// A managed object that stands for a Java object.
    /// </summary>
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}
