// Stand-in for Java.Interop's JniType (Mono.Android): a loaded Java class. No Java VM exists here,
// so no JniType is ever made; JniPeerMembers.JniPeerType throws before one would be needed.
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
