// Stand-in for the Android runtime (Mono.Android): the one place that builds the error raised when
// a call would have to reach Java, since no Java VM exists here.
using System;

namespace Java.Interop
{
    /// <summary>
    /// Builds the NotSupportedException thrown by every member that would need a Java VM.
    /// </summary>
    internal static class NoJavaVM
    {
        public static NotSupportedException Error(string what)
        {
            return new NotSupportedException(what + " (no Java VM: stand-in)");
        }
    }
}
