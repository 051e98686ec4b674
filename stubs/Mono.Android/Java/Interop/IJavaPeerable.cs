// Stand-in for Java.Interop's IJavaPeerable (Mono.Android): the marker that a managed type is the
// peer of a Java object. No Java VM exists here, so it carries no members beyond IDisposable.
using System;

namespace Java.Interop
{
    /// <summary>
    /// Implemented by every managed peer of a Java object; the binding interfaces of 001 list it.
    /// </summary>
    public interface IJavaPeerable : IDisposable
    {
    }
}
