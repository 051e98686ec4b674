// Stand-in for the Android runtime (Mono.Android): XAPeerMembers, the JniPeerMembers flavour that
// generated bindings create for each bound Java class.
using System;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>
    /// Member table of one bound Java class; see JniPeerMembers for what it does without a VM.
    /// </summary>
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType)
            : base(jniPeerTypeName, managedPeerType)
        {
        }
    }
}
