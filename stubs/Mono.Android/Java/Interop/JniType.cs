// Stand-in for Java.Interop's JniType (Mono.Android): a loaded Java class. No Java VM exists here,
// so only a class installed on the stand-in device (JavaClasses) is ever loaded.
using System;

namespace Java.Interop
{
    /// <summary>
    /// A Java class; PeerReference is its JNI class reference.
    /// </summary>
    public sealed class JniType
    {
        internal JniType(JniObjectReference peerReference)
        {
            PeerReference = peerReference;
        }

        public JniObjectReference PeerReference { get; }
    }
}
